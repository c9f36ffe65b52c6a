// Stand-in for Wwise's AKRESULT (result codes of the sound engine calls).
public enum AKRESULT
{
	AK_NotImplemented = 0,
	AK_Success = 1,
	AK_Fail = 2
}
