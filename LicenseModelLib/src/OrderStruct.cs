/*
 * Holds an order's number, type, purchased pack and a list of enabled function categories. It
 * offers a membership test over that list and a Clone that copies another order into this one
 * field by field.
 */
using System.Collections.Generic;

namespace LicenseModelLib
{
    public class OrderStruct
    {
        #region Variable
        // Setter
        public string _OrderNumber;
        public string _OrderType;
        public LicensePack _OrderPackage = LicensePack.None;
        public List<eFunctionCategory> _FuncList = new List<eFunctionCategory>();
        #endregion
        /// <summary>
        /// Linear scan of _FuncList; a null or empty list gives false instead of throwing.
        /// </summary>
        public bool IsFunctionEnabled(eFunctionCategory efunc)
        {
            bool bRes = false;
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
        /// <summary>
        /// Copy the specify License to this license
        /// </summary>
        /// <param name="target"></param>
        public void Clone(OrderStruct target)
        {
            _OrderNumber = target._OrderNumber;
            _OrderType = target._OrderType;
            _OrderPackage = target._OrderPackage;
            // A null source list leaves this order's own list untouched. Otherwise the own list is
            // cleared and refilled with the same entries, so the two orders do not share one List
            // object.
            if (target._FuncList != null)
            {
                _FuncList.Clear();
                for (int i = 0; i < target._FuncList.Count; i++)
                {
                    _FuncList.Add(target._FuncList[i]);
                }
            }
        }
    }
}
