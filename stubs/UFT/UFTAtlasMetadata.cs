// Stand-in for the UFT texture-atlas tool's UFTAtlasMetadata: the code only holds and passes it on.
public partial class UFTAtlasMetadata
{
}
