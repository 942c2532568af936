/*
 * Keeps trial-licence state in one XML document: whether it was activated, when the trial started
 * and when a warning was last given, all under a Licensing element. Load takes the text from the
 * in-memory document or else from key storage, decrypting it and passing it through LoadXml.
 * SetTrialStart and the LastWarnTime setter edit the document in memory, and Save encrypts the
 * whole text and writes it back. Dates are written and parsed with the invariant culture, so they
 * read back the same under any locale.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;

using Garrolor.Software.NCGage.HelperLib;




namespace LicenseModelLib
{
    public class TrialtoXml
    {

        public enum XmlTagNameEnum
        {
            Activated,
            StartTime,
            LastWarnTime,
            Licensing
        };

        XmlDocumentObject _xmlfile = new XmlDocumentObject();

        #region XML code--auth info
        public TrialtoXml()
        {

        }

        public void LoadXml(string xmlText)
        {
            // Every NUL character is removed before the text is stored in the document.
            _xmlfile.XmlText = xmlText.Replace("\0", string.Empty);
        }


        /// <summary>
        /// Creates the document on first use and writes all three elements; the last-warning time
        /// starts equal to the start time.
        /// </summary>
        public void SetTrialStart(bool bActivated, DateTime startDatetime)
        {

            //if xmltext is not created, go ahead to create it.
            if (string.IsNullOrEmpty(_xmlfile.XmlText))
                _xmlfile.CreateHeader(1);//1 implies trial mode

            _xmlfile.SaveElement(XmlTagNameEnum.Activated.ToString(), bActivated.ToString(), XmlTagNameEnum.Licensing.ToString(), string.Empty);
            _xmlfile.SaveElement(XmlTagNameEnum.StartTime.ToString(), startDatetime.ToString(CultureInfo.InvariantCulture), XmlTagNameEnum.Licensing.ToString(), string.Empty);
            _xmlfile.SaveElement(XmlTagNameEnum.LastWarnTime.ToString(), startDatetime.ToString(CultureInfo.InvariantCulture), XmlTagNameEnum.Licensing.ToString(), string.Empty);
        }


        public bool GetTrialStart(out bool bActived, out DateTime startDatetime)
        {
            bActived = false;
            // Fixed default returned alongside false when there is no document yet.
            startDatetime = new DateTime(2019, 1, 1);


            if (!string.IsNullOrEmpty(_xmlfile.XmlText))
            {
                // A stored value that isn't a boolean or an invariant-culture date makes these
                // Convert calls throw.
                bActived = Convert.ToBoolean(_xmlfile.LoadElement(XmlTagNameEnum.Activated.ToString(), XmlTagNameEnum.Licensing.ToString(), string.Empty));
                startDatetime = Convert.ToDateTime(_xmlfile.LoadElement(XmlTagNameEnum.StartTime.ToString(), XmlTagNameEnum.Licensing.ToString(), string.Empty), CultureInfo.InvariantCulture);
                return true;
            }

            return false;
        }

        public DateTime LastWarnTime
        {
            get
            {
                DateTime lastTime = new DateTime(2019, 1, 1);
                if (null != _xmlfile && !string.IsNullOrEmpty(_xmlfile.XmlText))
                {
                    lastTime = Convert.ToDateTime(_xmlfile.LoadElement(XmlTagNameEnum.LastWarnTime.ToString(), XmlTagNameEnum.Licensing.ToString(), System.String.Empty), CultureInfo.InvariantCulture);
                }

                return lastTime;
            }

            // Does nothing while the document is empty, so SetTrialStart or a successful Load must
            // come first or the value is dropped.
            set
            {
                if (null != _xmlfile && !string.IsNullOrEmpty(_xmlfile.XmlText))
                {
                    _xmlfile.SaveElement(XmlTagNameEnum.LastWarnTime.ToString(), value.ToString(CultureInfo.InvariantCulture), XmlTagNameEnum.Licensing.ToString(), string.Empty);
                }
            }
        }

        public string XmlText
        {
            get
            {
                return _xmlfile.XmlText;
            }
        }


        public void Save()
        {
            // The key is the GUID of the LicenseModel type in upper case, and Load derives it the
            // same way to decrypt.
            var cipherXmlText = CipherCryptHelper.Encrypt(_xmlfile.XmlText, typeof(LicenseModel).GUID.ToString().ToUpper());
            KeyAccess.SetClassKeyValueData(ConstantKey.RootValueNameEnum.Trial, cipherXmlText);
        }
        public bool Load(out string xmlText)
        {

            // An already loaded document wins: storage is read only while the in-memory text is
            // empty.
            xmlText = _xmlfile.XmlText;
            if (!string.IsNullOrEmpty(xmlText))
            {
                return true;
            }

            string cipherXmlText;
            var bkey = KeyAccess.GetClassKeyValueData(ConstantKey.RootValueNameEnum.Trial, out cipherXmlText);
            if (bkey)
            {
                // An existing but empty stored value counts as success with empty text and leaves
                // the document empty.
                if (string.IsNullOrEmpty(cipherXmlText))
                {
                    xmlText = string.Empty;
                    return true;
                }
                xmlText = CipherCryptHelper.Decrypt(cipherXmlText, typeof(LicenseModel).GUID.ToString().ToUpper());
                // The caller gets the decrypted text as is, while the document holds it with NULs
                // stripped.
                LoadXml(xmlText);
            }

            // When the storage read fails this is false and xmlText stays the empty in-memory
            // text.
            return bkey;
        }

        #endregion
    }
}
