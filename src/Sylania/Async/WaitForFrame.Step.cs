namespace Sylania.Async
{
    /// <summary>
    /// Yielded from a coroutine, it holds it for one frame.
    /// </summary>
    public partial class WaitForFrame
    {
        private bool _waited;

        public bool MoveNext()
        {
            if (_waited)
                return false;
            _waited = true;
            return true;
        }

        public void Reset()
        {
            _waited = false;
        }
    }
}
