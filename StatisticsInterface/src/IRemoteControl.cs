using System;

namespace Statistics.Interface
{
    public interface IRemoteControl
    {
        bool ClientConnet();
        bool AddDataSet(string filePath, bool bAppend);
        /// <summary>
        /// Overload taking the file content as bytes instead of a path; bAppend has the same
        /// meaning in both.
        /// </summary>
        bool AddDataSet(byte[] fileStream, bool bAppend); 
        void EvaluateAllChar();
        bool GetGraphic(int indexOfChar, int width, int height, out object bmpObj);
        bool GetGraphicExt(int graphicNr, int graphicSubNr, int charNr1, int charNr2, int width, int height, out object bmpObj);
        double GetValue(int indexOfChar, int kField);
        string GetCharInfo(int indexOfChar, int kField);
        StatResult GetStatResult(int indexOfChar, int resultKey);

        void SetLanguage(int langID = 0);
        void SetGraphicType(int typeID, int subTypeID = 0);
        void SetStatsModule(int moduleId);
        bool ClientDisconnect();

        string GetVersion();
        void Reconnect();
        bool ActivateLicense(int type);

        event EventHandler OnQstatInitialized;
        event EventHandler OnDataAvailable;
        event EventHandler OnEvaluationDone;
    }

    /// <summary>
    /// Declared without a modifier, so this enum is internal and cannot appear in the public
    /// interface above.
    /// </summary>
    enum ReconnectTypes
    {
        Soft,
        Hard
    }

    #region Enums

    public enum qsStatisticKey
    {
        /// <summary>
        /// Explicit start at 0x01 makes Mean 2 and Min 3, so no member has the value 0 and a
        /// default-initialised key matches no named statistic.
        /// </summary>
        Last = 0x01,
        Mean,
        Min,
        /// <summary>
        /// The statistic that 012's chart rates against the tolerance for the evaluation target
        /// DisMe (Last) or DisTh (Mean): the last value and the mean, as QsTokens maps them.
        /// </summary>
        qcaValueDistme = Last,
        qcaValueDistth = Mean
    }

    #endregion // Enums
}
