/*
 * Shows a statistics graphic, received as bytes from QsStatManager.Instance, inside a WPF Image:
 * either a 2D chart for one variable index or a scatter plot for a pair of indices. Changes to
 * VariableIndex, VariableIndex1 or GraphicType, and the first layout pass with a usable size after
 * loading, all lead to UpdateImageAsyn, which renders on a thread-pool task. That task reads the
 * properties and the parent's size through Dispatcher.Invoke, asks QsStatManager for the picture,
 * then goes back to the dispatcher to set Source. The static GetImage and GetScatterPlotImage
 * instead build an already filled control synchronously.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Commands;
using Statistics.Interface;

namespace Garrolor.Software.NCGage.WPFControls
{
    public class QdasImage : System.Windows.Controls.Image
    {
        #region Public Members
        public QdasImage(bool autoResizeImage = false)
        {
            _autoResizeImage = autoResizeImage;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.Loaded += QdasImage_Loaded;
        }

        /// <summary>
        /// Has no change callback, so setting it never triggers a render or any other work in this
        /// class.
        /// </summary>
        public static DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(QdasImage),
            new FrameworkPropertyMetadata((PropertyChangedCallback)null));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// The default of -1 means no variable is selected. UpdateImageAsyn and the Loaded handler
        /// both do nothing while the value is negative.
        /// </summary>
        public static DependencyProperty VariableIndexProperty = DependencyProperty.Register("VariableIndex", typeof(int), typeof(QdasImage),
            new FrameworkPropertyMetadata(-1, new PropertyChangedCallback(OnVariableIndexChanged)));
        public int VariableIndex
        {
            get { return (int)GetValue(VariableIndexProperty); }
            set { SetValue(VariableIndexProperty, value); }
        }

        /// <summary>
        /// SetImageSource passes this second index on only for ScatterPlot graphics. Changing it
        /// still triggers a render through the shared callback, even for Chart.
        /// </summary>
        public static DependencyProperty VariableIndex1Property = DependencyProperty.Register("VariableIndex1", typeof(int), typeof(QdasImage),
            new FrameworkPropertyMetadata(-1, new PropertyChangedCallback(OnVariableIndexChanged)));
        public int VariableIndex1
        {
            get { return (int)GetValue(VariableIndex1Property); }
            set { SetValue(VariableIndex1Property, value); }
        }

        static void OnVariableIndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            QdasImage image = sender as QdasImage;
            if (image != null)
                image.UpdateImageAsyn();
        }

        /// <summary>
        /// Only the static GetImage sets this. It has no callback and does not affect rendering.
        /// </summary>
        public static DependencyProperty ResultStatusProperty = DependencyProperty.Register("ResultStatus", typeof(MeasurementResultStatus), typeof(QdasImage),
            new FrameworkPropertyMetadata(MeasurementResultStatus.OK));
        public MeasurementResultStatus ResultStatus
        {
            get { return (MeasurementResultStatus)GetValue(ResultStatusProperty); }
            set { SetValue(ResultStatusProperty, value); }
        }

        /// <summary>
        /// A value other than Chart or ScatterPlot leaves pictureData null in SetImageSource, so
        /// Source is left unchanged.
        /// </summary>
        public static DependencyProperty GraphicTypeProperty = DependencyProperty.Register("GraphicType", typeof(QdasGraphicTypes), typeof(QdasImage),
            new FrameworkPropertyMetadata(QdasGraphicTypes.Chart, new PropertyChangedCallback(OnGraphicTypeChanged)));
        public QdasGraphicTypes GraphicType
        {
            get { return (QdasGraphicTypes)GetValue(GraphicTypeProperty); }
            set { SetValue(GraphicTypeProperty, value); }
        }

        static void OnGraphicTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            QdasImage image = sender as QdasImage;
            if (image != null)
                image.UpdateImageAsyn();
        }

        public bool _autoResizeImage = false;

        /// <summary>
        /// Skips the request before initialization, while no variable is selected, or while a
        /// previous render is running. A skipped request is not queued, so a property change made
        /// during a render appears only after a later trigger.
        /// </summary>
        public void UpdateImageAsyn()
        {
            if (!IsInitialized || VariableIndex < 0 || _isBusy) return;
            System.Threading.Tasks.Task.Run(() => SetImageSource());
        }
        #endregion Public Members

        #region Private Members
        bool _isBusy = false;
        /// <summary>
        /// Runs on a thread-pool thread. Dependency properties, the visual tree and Source belong
        /// to the UI thread, so they are touched only inside Dispatcher.Invoke. The slow
        /// QsStatManager call sits between the two dispatcher calls so that the UI thread is not
        /// blocked while it runs.
        /// </summary>
        void SetImageSource()
        {
            try
            {
                _isBusy = true;
                int index = -1, index1 = -1;
                QdasGraphicTypes graphicType = default(QdasGraphicTypes);

                // Don't want to do anything that takes too long so stick to using actual width 
                // and height rather than refreshing to the "current" size.
                int width = 455; // 455 (460)
                // These sizes are used only when the visual parent is not a FrameworkElement;
                // otherwise the parent's actual size, floored to whole pixels, replaces them.
                int height = 404; // 404 (410)
                Dispatcher.Invoke(() =>
                {
                    index = VariableIndex;
                    index1 = VariableIndex1;
                    graphicType = this.GraphicType;
                    FrameworkElement parent = System.Windows.Media.VisualTreeHelper.GetParent(this) as FrameworkElement;
                    if (parent != null)
                    {
                        width = (int)Math.Floor(parent.ActualWidth);
                        height = (int)Math.Floor(parent.ActualHeight);
                    }

                    if (_autoResizeImage)
                    {
                        int padding = NCGApplication.ScatterPlotPadding;
                        int newArea = width * height;
                        // Solves w·(w − padding) = parent area for w, which keeps the parent's
                        // area while making the width exceed the height by padding. With padding
                        // 20 and a 400×300 parent: area 120000, sqrt(400 + 480000) ≈ 693.1, and w
                        // = floor(713.1 / 2) = 356. newHeight is then 336, which is not below 300,
                        // so the result is 356×336. A 100×1000 parent gives w = 326 and newHeight
                        // = 306, which is below 1000, so the height stays 1000 and the width
                        // becomes 1020.
                        width = (int)Math.Floor((padding + Math.Sqrt((padding * padding) + (4 * newArea))) / 2);
                        int newHeight = width - padding;
                        if (newHeight < height)
                        {
                            width = height + padding;
                        }
                        else
                        {
                            height = newHeight;
                        }
                        // Only Height is set on the control; the computed width goes to the
                        // renderer. Left alignment replaces the Stretch alignment that the
                        // constructor set.
                        this.Height = height;
                        this.HorizontalAlignment = HorizontalAlignment.Left;
                    }
                }
                );


                byte[] pictureData = null;
                // The boolean result of either call is not used. Success is judged only by whether
                // pictureData is non-null afterwards.
                if (graphicType == QdasGraphicTypes.Chart) // 2D
                    QsStatManager.Instance.GetGraphic(index, width, height, out pictureData);
                else if (graphicType == QdasGraphicTypes.ScatterPlot) //3D
                    QsStatManager.Instance.GetScatterPlotGraphic(index, index1, width, height, out pictureData);

                var image = pictureData;
                if (image != null)
                {
                    this.Dispatcher.Invoke(() =>
                    {
                        var bitmapImage = NCGApplication.GetImage(image);
                        ImageSource imageSource = bitmapImage;                        
                        this.Source = bitmapImage;
                        return imageSource;
                    }
                    );
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Because the flag is cleared in finally, a render that throws does not block
                // later calls to UpdateImageAsyn.
                _isBusy = false;
            }
        }

        void QdasImage_Loaded(object sender, RoutedEventArgs e)
        {
            // While no variable is selected the handler stays attached and checks again on the
            // next Loaded event. Controls made by the static factories therefore never schedule a
            // render from layout.
            if (VariableIndex < 0) return;
            this.Loaded -= QdasImage_Loaded;
            this.LayoutUpdated += QdasImage_LayoutUpdated;
            this.Source = NCGApplication.GetTransparentImage();
        }

        void QdasImage_LayoutUpdated(object sender, EventArgs e)
        {
            // Waits for a layout pass in which both actual dimensions pass IsNotNullOrZero, then
            // detaches itself so that only the first such pass starts a render.
            if (NCGApplication.IsNotNullOrZero(this.ActualWidth) && NCGApplication.IsNotNullOrZero(this.ActualHeight))
            {
                this.LayoutUpdated -= QdasImage_LayoutUpdated;
                UpdateImageAsyn();
            }
        }
        #endregion Private Members

        #region Static Public
        /// <summary>
        /// Returns null when GetGraphic reports failure or when anything in the block throws. DisMe
        /// reads qcaValueDistme, DisTh reads qcaValueDistth, and any other target passes NaN to
        /// GetResultStatus. The new control keeps VariableIndex at -1, so it never renders again on
        /// its own.
        /// </summary>
        public static QdasImage GetImage(EvaluationStruct dimension, int index, int width, int height)
        {
            try
            {
                QdasImage image = null;

                byte[] pictureData;
                if (QsStatManager.Instance.GetGraphic(index, width, height, out pictureData))
                {
                    double value = double.NaN;

                    if (StatisticsParameters.Instance.EvaluationTarget == MeasurementEvaluationTarget.DisMe)
                        value = QsStatManager.Instance.GetStatisticValue(index, qsStatisticKey.qcaValueDistme).Value;
                    if (StatisticsParameters.Instance.EvaluationTarget == MeasurementEvaluationTarget.DisTh)
                        value = QsStatManager.Instance.GetStatisticValue(index, qsStatisticKey.qcaValueDistth).Value;

                    image = new QdasImage() { Source = NCGApplication.GetImage(pictureData), ResultStatus = dimension.GetResultStatus(value) };
                }
                return image;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works like GetImage but for a pair of indices, and ResultStatus stays at its OK default.
        /// </summary>
        public static QdasImage GetScatterPlotImage(int index, int index1, int width, int height)
        {
            try
            {
                QdasImage image = null;

                byte[] pictureData;
                if (QsStatManager.Instance.GetScatterPlotGraphic(index, index1, width, height, out pictureData))
                {
                    image = new QdasImage() { Source = NCGApplication.GetImage(pictureData) };
                }
                return image;
            }
            catch
            {
                return null;
            }
        }
        #endregion Static Public
    }
}
