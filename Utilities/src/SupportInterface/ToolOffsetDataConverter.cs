/*
 * Converts the distances in a tool offset entry from inches to millimetres in place, based on the
 * unit given at construction; when that unit is mm, every call returns without changing anything.
 * The public InchToMM finds the subclass by type tests and passes it to a private overload, which
 * scales Value and that subclass's distance fields through the double overload. Each call
 * multiplies again, so converting the same entry twice scales it twice.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace Utilities.SupportInterface
{
    public class ToolOffsetDataConverter
    {
        private MeasurementUnits _unit;

        public ToolOffsetDataConverter(MeasurementUnits unit)
        {
            _unit = unit;
        }

        public void InchToMM(ref ToolOffsetData data)
        {
            // A null entry, or a source unit of mm, is left as it is.
            if (_unit == MeasurementUnits.mm || data == null)
            {
                return;
            }

            // The tests run in this order and the first match wins; an entry of any other
            // ToolOffsetData type is returned unchanged.
            if (data is ToolOffsetTypeA)
            {
                ToolOffsetTypeA dataA = data as ToolOffsetTypeA;
                // The local passed by ref refers to the same object as data, so the field changes
                // show through the caller's reference; data itself is never reassigned.
                InchToMM(ref dataA);
            }
            else if (data is ToolOffsetTypeB)
            {
                ToolOffsetTypeB dataB = data as ToolOffsetTypeB;
                InchToMM(ref dataB);
            }
            else if (data is ToolOffsetTypeCD)
            {
                ToolOffsetTypeCD dataCD = data as ToolOffsetTypeCD;
                InchToMM(ref dataCD);
            }
            else if (data is FanucToolOffsetTypeA)
            {
                FanucToolOffsetTypeA dataA = data as FanucToolOffsetTypeA;
                InchToMM(ref dataA);
            }
            else if (data is FanucToolOffsetTypeB)
            {
                FanucToolOffsetTypeB dataB = data as FanucToolOffsetTypeB;
                InchToMM(ref dataB);
            }
            else if (data is FanucToolOffsetTypeC)
            {
                FanucToolOffsetTypeC dataC = data as FanucToolOffsetTypeC;
                InchToMM(ref dataC);
            }
            else if (data is MazatrolToolData)
            {
                MazatrolToolData mazData = data as MazatrolToolData;
                InchToMM(ref mazData);
            } 
        }

        /// <summary>
        /// Scales one value in place by NCGApplication.INCHTOMM; the ref parameter lets each field
        /// be updated directly.
        /// </summary>
        private void InchToMM(ref double data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            data = data * NCGApplication.INCHTOMM;
        }

        /// <summary>
        /// Each typed overload repeats the unit check, so it also does nothing in mm when called on
        /// its own.
        /// </summary>
        private void InchToMM(ref ToolOffsetTypeA data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);

            InchToMM(ref data.offset);
        }

        private void InchToMM(ref ToolOffsetTypeB data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);

            InchToMM(ref data.GeomLength);
            InchToMM(ref data.GeomRadius);
            InchToMM(ref data.WearLength);
            InchToMM(ref data.WearRadius);
        }

        private void InchToMM(ref ToolOffsetTypeCD data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);

            InchToMM(ref data.GeomOffsetX);
            InchToMM(ref data.GeomOffsetY);
            InchToMM(ref data.GeomOffsetZ);
            InchToMM(ref data.GeomOffsetR);
            InchToMM(ref data.WearCompX);
            InchToMM(ref data.WearCompY);
            InchToMM(ref data.WearCompZ);
            InchToMM(ref data.WearCompR);
        }

        private void InchToMM(ref FanucToolOffsetTypeA data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);
            InchToMM(ref data.WearRadius);
        }

        private void InchToMM(ref FanucToolOffsetTypeB data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);

            InchToMM(ref data.WearRadius);
            InchToMM(ref data.GeomRadius);
        }

        private void InchToMM(ref FanucToolOffsetTypeC data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);

            InchToMM(ref data.WearRadius);
            InchToMM(ref data.WearLength);
            InchToMM(ref data.GeomRadius);
            InchToMM(ref data.GeomLength);
        }

        /// <summary>
        /// Scales Value and all eight value fields of every item in ToolData, not only the active
        /// one.
        /// </summary>
        private void InchToMM(ref MazatrolToolData data)
        {
            if (_unit == MeasurementUnits.mm)
            {
                return;
            }

            InchToMM(ref data.Value);
            for (int i = 0; i < data.ToolData.Count; i++)
            {
                // ToolData[i] returns the item reference, so passing its field by ref updates the
                // stored item.
                InchToMM(ref data.ToolData[i].WearCompX);
                InchToMM(ref data.ToolData[i].WearCompY);
                InchToMM(ref data.ToolData[i].WearCompZ);
                InchToMM(ref data.ToolData[i].ToolLength);
                InchToMM(ref data.ToolData[i].ToolLengthB);
                InchToMM(ref data.ToolData[i].Diameter);
                InchToMM(ref data.ToolData[i].ToolSetX);
                InchToMM(ref data.ToolData[i].ToolSetZ);
            }
        }
    }
}
