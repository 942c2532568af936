/*
 * Computes a per-row ImageHeight from the control's ActualHeight and its layout settings, and
 * publishes it through INotifyPropertyChanged so the XAML can bind image sizes to it. The value is
 * recomputed when the control loads, when it is resized, and when StackedImages, LayoutMode or
 * LayoutParameter change. LayoutMode chooses where the row count comes from: LayoutParameter, the
 * number of stacked images, or a target pixel height that is rounded to a whole number of rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Garrolor.Software.NCGage.HelperLib;

namespace Garrolor.Software.NCGage.WPFControls
{
    public partial class FeatureDataPresenter : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read under the lock but invoked outside it, so subscribers run without
        /// the lock held.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler;

            lock (this)
            {
                handler = PropertyChanged;
            }

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public static readonly DependencyProperty StackedImagesProperty =
            DependencyProperty.Register("StackedImages", typeof(List<Image>),
                typeof(FeatureDataPresenter), new PropertyMetadata(null, OnStackedImagesChanged));

        public List<Image> StackedImages
        {
            get { return (List<Image>)GetValue(StackedImagesProperty); }
            set { SetValue(StackedImagesProperty, value); }
        }

        /// <summary>
        /// Fires only when the list reference is replaced, so adding items to the same list does
        /// not trigger a recalculation.
        /// </summary>
        private static void OnStackedImagesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = d as FeatureDataPresenter;
            if (source != null)
                source.UpdateImageHeight();
        }

        public static readonly DependencyProperty SingleImageProperty =
            DependencyProperty.Register("SingleImage", typeof(Image),
                typeof(FeatureDataPresenter), new PropertyMetadata(null));

        public Image SingleImage
        {
            get { return (Image)GetValue(SingleImageProperty); }
            set { SetValue(SingleImageProperty, value); }
        }

        public static readonly DependencyProperty LayoutModeProperty =
            DependencyProperty.Register("LayoutMode", typeof(LayoutModes), typeof(FeatureDataPresenter),
                new PropertyMetadata(LayoutModes.UseOriginalRowNumber, OnLayoutModeChanged));

        public LayoutModes LayoutMode
        {
            get { return (LayoutModes)GetValue(LayoutModeProperty); }
            set { SetValue(LayoutModeProperty, value); }
        }

        private static void OnLayoutModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = d as FeatureDataPresenter;
            if (source != null)
                source.UpdateImageHeight();
        }

        /// <summary>
        /// Its meaning depends on LayoutMode: a row count for UseStackPanelRowNumber, a target
        /// image height in pixels for SetImageHeightDirectly, and ignored for UseOriginalRowNumber.
        /// </summary>
        public static readonly DependencyProperty LayoutParameterProperty =
            DependencyProperty.Register("LayoutParameter", typeof(int),
                typeof(FeatureDataPresenter), new PropertyMetadata(0, OnLayoutParameterChanged));

        public int LayoutParameter
        {
            get { return (int)GetValue(LayoutParameterProperty); }
            set { SetValue(LayoutParameterProperty, value); }
        }

        private static void OnLayoutParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = d as FeatureDataPresenter;
            if (source != null)
                source.UpdateImageHeight();
        }

        /// <summary>
        /// Plain CLR backing field; ImageHeight is not a dependency property and notifies through
        /// PropertyChanged instead.
        /// </summary>
        private int _imageHeight = 0;

        public int ImageHeight
        {
            get
            {
                return _imageHeight;
            }
            set
            {
                // Notifies only on a real change, so resizes that produce the same height cause no
                // rebinding.
                if (_imageHeight != value)
                {
                    _imageHeight = value;
                    RaisePropertyChanged("ImageHeight");
                }
            }
        }

        public FeatureDataPresenter()
        {
            InitializeComponent();

            // Needed because UpdateImageHeight does nothing before IsLoaded is true, so changes
            // made earlier take effect here.
            Loaded += (s, e) => UpdateImageHeight();
            SizeChanged += (s, e) => UpdateImageHeight();
        }

        private void UpdateImageHeight()
        {
            // SingleImage plays no part in the calculation; without StackedImages nothing is
            // computed.
            if (!IsLoaded || StackedImages == null)
                return;

            var rowNumber = 0;

            if (LayoutMode == LayoutModes.UseStackPanelRowNumber)
            {
                rowNumber = LayoutParameter;
            }
            else if (LayoutMode == LayoutModes.UseOriginalRowNumber)
            {
                if (StackedImages != null)
                    rowNumber = StackedImages.Count;
            }
            else if (LayoutMode == LayoutModes.SetImageHeightDirectly)
            {
                // The target height is clamped to at least 10 pixels.
                var imageHeight = Math.Max(10, LayoutParameter);
                if (imageHeight < ActualHeight)
                {
                    // Rounds to the nearest row count: with ActualHeight 300 and target 80, 300/80
                    // is 3 with remainder 60 > 40, so 4 rows; with target 70 the remainder 20 is
                    // not > 35, so 4 rows stay.
                    rowNumber = (int)ActualHeight / imageHeight;
                    if ((ActualHeight % imageHeight) > (imageHeight / 2))
                        rowNumber++;
                }
                else
                    rowNumber = 1;
            }

            // A zero or negative row count, such as an empty list, leaves ImageHeight unchanged;
            // otherwise one pixel is taken off each row, e.g. 300 / 4 - 1 = 74.
            if (rowNumber > 0)
                ImageHeight = (int)(ActualHeight / rowNumber) - 1;
        }
    }
}
