using System;
using QMFrameWork.Log;

namespace PLPCommon
{
    /// <summary>The PLP log and barcode helpers.</summary>
    public static class PLPLog
    {
        /// <summary>Writes info to the application log (goods-out traces), under userName.</summary>
        public static void WriteLogOutInfo(string userName, string info)
        {
            if (LogManager.LogHelper == null) return;
            LogManager.LogHelper.Info(new LogInfo() { UserName = userName, Info = info });
        }

        /// <summary>
        /// Wraps inputData for a Code 128 barcode font: start character 204, the data, the checksum
        /// character (104 plus each character's value times its 1-based position, mod 103), then
        /// stop character 206.
        /// </summary>
        public static string Get128CodeString(string inputData)
        {
            int checkSum = 104;
            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] < ' ')
                    checkSum += (inputData[i] + 64) * (i + 1);
                else
                    checkSum += (inputData[i] - 32) * (i + 1);
            }
            checkSum = checkSum % 103;
            checkSum = checkSum < 95 ? checkSum + 32 : checkSum + 100;
            return Convert.ToChar(204) + inputData + Convert.ToChar(checkSum) + Convert.ToChar(206);
        }
    }
}
