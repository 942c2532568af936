using System;
using System.Collections.Generic;

namespace LicenseModelLib
{
    /// <summary>
    /// Holds the content that CKeyCodeFormat packs into a key code. The level defaults to BasicPack
    /// and the method to None.
    /// </summary>
    public class LicenseStruct
    {
        #region Variable
        // Getter
        public LicensePack _LicenseLevel = LicensePack.BasicPack;
        /// <summary>
        /// In AdvancedPack an empty list is encoded as option 0, read back as "all".
        /// </summary>
        public List<eFunctionCategory> _FuncList = new List<eFunctionCategory>();
        public LicensingMethod _LicMethod = LicensingMethod.None;
        // Constraint
       
        public DateTime _expiredUntil = DateTime.UtcNow; // Final expire day as default...
        // Setting day to upgrade the license.  1. as new license valid for how many days.
        //                                      2. as existed license valid for more days in addition.
        public bool _isUpgradeWithDays = false;
        public int _upgradeDays = 30;

        // Trial Type Variable        
        public LicCtrlType _trialType = LicCtrlType.None;
        /// <summary>
        /// The trial count must fit in six hex digits, at most 0xFFFFFF.
        /// </summary>
        public int _allowedTimes = 100; // Usage Type
        public DateTime _CreatedTime;

        public bool _isReadyForUse = false; // To ensure this license information "Ready to Use" by Keycode
        public int _specialOp = 1;          // Lock Variable for special request in multi-purpose
        #endregion

        #region Method
        /// <summary>
        /// Copy the specify License to this license
        /// </summary>
        /// <param name="target"></param>
        public void Clone(LicenseStruct target)
        {
            // Copies field by field. _isReadyForUse and _specialOp are not copied. A null target
            // list leaves this list as it is.
            _LicenseLevel = target._LicenseLevel;
            _LicMethod = target._LicMethod;
            _expiredUntil = target._expiredUntil;
            _isUpgradeWithDays = target._isUpgradeWithDays;
            _upgradeDays = target._upgradeDays;
            _trialType = target._trialType;
            _allowedTimes = target._allowedTimes;
            _CreatedTime = target._CreatedTime;

            if (target._FuncList != null)
            {
                _FuncList.Clear();
                for (int i = 0; i < target._FuncList.Count; i++)
                {
                    _FuncList.Add(target._FuncList[i]);
                }
            }
        }

        public bool IsFunctionEnabled(eFunctionCategory efunc)
        {
            bool bRes = false;
            // A null or empty list always answers false, even where the key code treats an empty
            // list as "all".
            if ((_FuncList != null) && (_FuncList.Count > 0))
            {
                for (int i = 0; i < _FuncList.Count; i++)
                {
                    if (efunc == _FuncList[i])
                    {
                        bRes = true;
                        break;
                    }
                }
            }
            return bRes;
        }
        #endregion
    }
}
