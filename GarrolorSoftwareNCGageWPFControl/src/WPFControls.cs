/*
 * Wraps one measured variable of a feature for WPF binding: the constructor keeps the owning
 * FeatureViewModel and an EvaluationStruct record, and loads last and mean values from
 * QsStatManager. Its limit properties show the record in report units and write edits back in
 * stored units. Each edit raises change notices for the values that depend on it. ResultStatus
 * judges the last or the mean value against those limits, and a lazily built QdasImage binds to
 * it. The file also holds the generated resource and settings accessors, and an expression base
 * class with a numeric unit that yields NaN when parsing fails.
 */
using NCLiteCore.Commands;
using static NCLiteCore.CoreAccessors;
using Statistics.Interface;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Utilities;

namespace Garrolor.Software.NCGage.WPFControls
{
    public class VariableViewModel : Garrolor.Software.NCGage.HelperLib.NotifyPropertyChanged
    {
        /// <summary>
        /// Owner gives the image its header and the sibling variables that make up an XY chart.
        /// </summary>
        private readonly FeatureViewModel _owner;
        /// <summary>
        /// Cached chart, built on the first read of Image. RenewImage clears it and ReloadImage
        /// refreshes it in place.
        /// </summary>
        private QdasImage _image;
        public VariableViewModel(FeatureViewModel owner, EvaluationStruct dimension, int variableIndex, bool autoResizeImage)
        {
            _owner = owner;
            Dimension = dimension;
            VariableIndex = variableIndex;
            _autoResizeImage = autoResizeImage;

            if (Dimension != null)
            {
                VariableType = Dimension.m_type;
                // FormTitle wins when set; otherwise the expression type's display text names the
                // variable.
                VariableName = Dimension.FormTitle ?? GlobalEnumToString.ExpressionTypeToString[Dimension.m_type];
            }

            // This is the only call to LoadDataFromServer, so LastValue and MeanValue are fixed
            // once construction ends.
            LoadDataFromServer();
        }

        private void LoadDataFromServer()
        {
            var value = QsStatManager.Instance.GetStatisticValue(VariableIndex, qsStatisticKey.Last);
            // A missing statistic leaves the NaN default in place, and NaN then flows into
            // Deviation and ResultStatus.
            if (value != null)
                LastValue = value.Value;

            value = QsStatManager.Instance.GetStatisticValue(VariableIndex, qsStatisticKey.Mean);
            if (value != null)
                MeanValue = value.Value;
        }

        public void RenewImage()
        {
            // Dropping the cache makes the next Image read rebuild the chart, with header, indices
            // and graphic type taken from current state.
            _image = null;
        }

        public void ReloadImage()
        {
            // Does nothing if Image has never been read; otherwise it keeps the instance and its
            // binding and asks it to refresh.
            _image?.UpdateImageAsyn();
        }

        public EvaluationStruct Dimension { get; }

        public ExpressionType VariableType { get; } = ExpressionType.None;

        public int VariableIndex { get; } = -1;

        public double LastValue { get; private set; } = double.NaN;

        public double MeanValue { get; private set; } = double.NaN;

        public string VariableName { get; }

        private readonly bool _autoResizeImage = false;

        public bool IsShow
        {
            get { return Dimension.m_isReported; }
            set
            {
                if (IsShow == value)
                    return;

                Dimension.m_isReported = value;
                RaisePropertyChanged(() => IsShow);
            }
        }
        public double Nominal
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_nominal); }
            set
            {
                // The current value and the incoming value are both in report units, so their
                // difference is compared on one scale before the record is touched.
                if (!Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(Nominal - value)) return;
                Dimension.m_nominal = GlobalManager.ConvertReportValueToValue(value);
                RaisePropertyChanged(() => Nominal);
                // Usl and Lsl are computed as nominal plus tolerance, so moving the nominal shifts
                // both limits while the tolerances stay the same.
                RaisePropertyChanged(() => Usl);
                RaisePropertyChanged(() => Lsl);
                // Raised by name so the OneWay binding on the image (set up in Image) re-reads the
                // status.
                RaisePropertyChanged("ResultStatus");
            }
        }
        public double UpperTol
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_plusTol); }
            set
            {
                if (!Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(UpperTol - value))
                    return;

                Dimension.m_plusTol = GlobalManager.ConvertReportValueToValue(value);
                RaisePropertyChanged(() => UpperTol);
                RaisePropertyChanged(() => Usl);
                RaisePropertyChanged("ResultStatus");
            }
        }
        public double LowerTol
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_minusTol); }
            set
            {
                if (!Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(LowerTol - value))
                    return;

                Dimension.m_minusTol = GlobalManager.ConvertReportValueToValue(value);
                RaisePropertyChanged(() => LowerTol);
                RaisePropertyChanged(() => Lsl);
                RaisePropertyChanged("ResultStatus");
            }
        }

        /// <summary>
        /// Nominal and tolerance are added in stored units and the sum is converted once. With
        /// nominal 10 and plus tolerance 0.2 under an identity conversion, the result is 10.2.
        /// </summary>
        public double Usl
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_nominal + Dimension.m_plusTol); }
            set
            {
                if (!Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(Usl - value))
                    return;

                // Editing the limit rewrites the tolerance instead of the nominal. Setting Usl to
                // 10.5 with nominal 10 stores a plus tolerance of 0.5.
                Dimension.m_plusTol = GlobalManager.ConvertReportValueToValue(value) - Dimension.m_nominal;
                RaisePropertyChanged(() => Usl);
                RaisePropertyChanged(() => UpperTol);
                RaisePropertyChanged("ResultStatus");
            }
        }
        public double Lsl
        {
            // Minus tolerance is added, so it holds a signed offset. Nominal 10 with minus
            // tolerance -0.1 gives an Lsl of 9.9.
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_nominal + Dimension.m_minusTol); }
            set
            {
                if (!Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(Lsl - value))
                    return;

                // Same as Usl: the new limit minus the stored nominal becomes the minus tolerance,
                // and the nominal stays unchanged.
                Dimension.m_minusTol = GlobalManager.ConvertReportValueToValue(value) - Dimension.m_nominal;
                RaisePropertyChanged(() => Lsl);
                RaisePropertyChanged(() => LowerTol);
                RaisePropertyChanged("ResultStatus");
            }
        }

        public double UpperWarning
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_warningLimitUpper); }
            set
            {
                // Warning limits are absolute values rather than offsets from the nominal, so only
                // this property and ResultStatus are notified.
                if (Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(UpperWarning - value))
                {
                    Dimension.m_warningLimitUpper = GlobalManager.ConvertReportValueToValue(value);
                    RaisePropertyChanged("UpperWarning");
                    RaisePropertyChanged("ResultStatus");
                }
            }
        }
        public double LowerWarning
        {
            get { return GlobalManager.ConvertValueToReportValue(Dimension.m_warningLimitLower); }
            set
            {
                if (Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNotNullOrZero(LowerWarning - value))
                {
                    Dimension.m_warningLimitLower = GlobalManager.ConvertReportValueToValue(value);
                    RaisePropertyChanged("LowerWarning");
                    RaisePropertyChanged("ResultStatus");
                }
            }
        }

        public double Deviation
        {
            get
            {
                // Computed on every read, with no change notice of its own. It is NaN when no last
                // value was loaded.
                return LastValue - Nominal;
            }
        }

        public Garrolor.Software.NCGage.HelperLib.MeasurementResultStatus ResultStatus
        {
            get
            {
                double value = LastValue;
                // A global setting picks which statistic is judged: the mean when the target is
                // Average, and the last value otherwise.
                if (Garrolor.Software.NCGage.HelperLib.StatisticsParameters.Instance.EvaluationTarget ==
                    Garrolor.Software.NCGage.HelperLib.MeasurementEvaluationTarget.Average)
                    value = MeanValue;
                return Garrolor.Software.NCGage.HelperLib.NCGApplication.GetResultStatus(value, Nominal, LowerTol, UpperTol,
                    LowerWarning, UpperWarning);
            }
        }

        public QdasImage Image
        {
            get
            {
                if (_image == null)
                {
                    // The auto-resize flag from the constructor is fixed into each new image.
                    _image = new QdasImage(_autoResizeImage);
                    // A Basic variable gets a two-axis chart built from two sibling variables of
                    // the same feature, not a chart of its own values.
                    if (VariableType == ExpressionType.Basic)
                    {
                        var plane = GetReferencePlane();
                        var variable = _owner.Variables
                            .Where(p => plane.Contains(p.VariableType))
                            .ToList();
                        // The chart is set up only with exactly two matches. Otherwise the image
                        // keeps no header or indices. For a reference vector (0,0,1) the plane is
                        // X and Y, so the sibling X and Y variables become the two axes.
                        if (variable.Count == 2)
                        {
                            _image.Header = _owner?.DisplayName;
                            _image.VariableIndex = variable[0].VariableIndex;
                            _image.VariableIndex1 = variable[1].VariableIndex;
                            _image.GraphicType = Garrolor.Software.NCGage.HelperLib.QdasGraphicTypes.XY;
                        }
                    }
                    else
                    {
                        _image.Header = string.Format("{0}.{1}", _owner?.DisplayName, VariableName);
                        _image.VariableIndex = VariableIndex;
                        _image.GraphicType = Garrolor.Software.NCGage.HelperLib.QdasGraphicTypes.Single;
                    }

                    // The binding uses this view model as its source, so every ResultStatus notice
                    // raised by the setters reaches the image.
                    _image.SetBinding(QdasImage.ResultStatusProperty, new Binding("ResultStatus")
                    {
                        Source = this,
                        Mode = BindingMode.OneWay
                    });
                }

                return _image;
            }
        }

        /// <summary>
        /// Returns each axis whose component in the command's 2D reference vector is exactly zero.
        /// A null vector, or one whose length is not 3, gives an empty list and therefore no XY
        /// chart.
        /// </summary>
        private System.Collections.Generic.List<ExpressionType> GetReferencePlane()
        {
            System.Collections.Generic.List<ExpressionType> plane = new System.Collections.Generic.List<ExpressionType>();
            var referenceVector = _owner.AqdefCmd?.Command?.Actual2DVector;
            if (referenceVector != null && referenceVector.Length == 3)
            {
                if (referenceVector[0] == 0)
                    plane.Add(ExpressionType.X);
                if (referenceVector[1] == 0)
                    plane.Add(ExpressionType.Y);
                if (referenceVector[2] == 0)
                    plane.Add(ExpressionType.Z);
            }
            return plane;
        }
    }
}

namespace Garrolor.Software.NCGage.WPFControls.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created on first use of ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set; the value is kept for resource lookups.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name ties the manager to the embedded resources of the assembly
                    // that contains this class.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garrolor.Software.NCGage.WPFControls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}

namespace Garrolor.Software.NCGage.WPFControls.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance that Default returns, for shared access to
        /// settings.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}

namespace Garrolor.Software.NCGage.WPFControls.ExpressionCalculator
{
    public abstract class ComputeUnit : IComputeUnit, IExpression
    {
        public ComputeUnit(string strExpression)
        {
            // Normalization happens once here, and Expression has a private setter, so Compute
            // always works on the normalized text.
            Expression = NumericCalculator.Normalize(strExpression);
        }

        #region Protected Method
        /// <summary>
        /// Any unit other than Radians is treated as degrees: 90 becomes π/2.
        /// </summary>
        protected double GetRadians(double value, AngleUnits angleUnit)
        {
            return angleUnit == AngleUnits.Radians ? value : (value * Math.PI) / 180;
        }

        protected double GetReturnedAngleValue(double value, AngleUnits angleUnit)
        {
            // The inverse of GetRadians, used to turn a result back into the caller's unit: π
            // becomes 180 when degrees are asked for.
            return angleUnit == AngleUnits.Radians ? value : (value * 180) / Math.PI;
        }
        #endregion

        #region Implement Interface
        public abstract double Compute(AngleUnits angleUnit);

        public string Expression { get; private set; }
        #endregion
    }

    public class NumericUnit : ComputeUnit
    {
        public NumericUnit(string strExpression) : base(strExpression) { }

        #region Implement Computer
        /// <summary>
        /// The angle unit is ignored because a plain number has no angle to convert.
        /// </summary>
        public override double Compute(AngleUnits angleUnit)
        {
            try
            {
                // Text that IsNumericValue rejects yields NaN without calling Parse. Parse follows
                // the current culture's number format.
                return Garrolor.Software.NCGage.HelperLib.NCGApplication.IsNumericValue(Expression) ? Double.Parse(Expression) : Double.NaN;
            }
            catch
            {
                // Any parse exception also becomes NaN, so callers get NaN for every failure,
                // never an exception.
                return Double.NaN;
            }
        }
        #endregion
    }
}
