// Stands in for the device analytics service: each report is one log line.
namespace LWitch
{
    /// <summary>
    /// A lazily created singleton whose three methods each write one fixed line through HowinLog.
    /// </summary>
    public class DevieceLogManager
    {
        static DevieceLogManager s_instance;
        public static DevieceLogManager instance
        {
            get
            {
                if (s_instance == null) s_instance = new DevieceLogManager();
                return s_instance;
            }
        }

        /// <summary>
        /// The same text is written on every call, and nothing is counted or kept between calls.
        /// </summary>
        public void SendEnterGameStep()
        {
            HowinLog.Log("DevieceLogManager: enter game step");
        }

        public void SendLoadingStart()
        {
            HowinLog.Log("DevieceLogManager: loading start");
        }

        public void SendLoadingFinish()
        {
            HowinLog.Log("DevieceLogManager: loading finish");
        }
    }
}
