namespace ALRIRIO
{
    /// <summary>
    /// コンソールで計測を行う為のクラス
    /// </summary>
    public class ConsoleStopWatch
    {
        private System.Diagnostics.Stopwatch _watch;

        public ConsoleStopWatch()
        {
            _watch = new System.Diagnostics.Stopwatch();
        }

        ~ConsoleStopWatch()
        {
            // Mono ends the process with a fatal error when a finalizer writes to the console at exit
            if (System.Environment.HasShutdownStarted) return;
            _watch.Stop();
            System.Console.WriteLine("end : " + _watch.ElapsedMilliseconds.ToString() + "ms");
        }

        public void Start()
        {
            _watch.Start();
        }

        public void Push(string str)
        {
            _watch.Stop();
            System.Console.WriteLine(str + " : " + _watch.ElapsedMilliseconds.ToString() + "ms");
            _watch.Reset();
            _watch.Start();
        }
    }
}
