/*
 * Shrinks the font of every TextBlock inside a Grid so that all of them fit the space the Grid
 * has, recalculating whenever the Grid's size changes. Each block is measured at MaxFontSize, and
 * its overflow in height or width gives a scaled size. The smallest such size over all blocks is
 * applied to every block, so they stay alike, and when everything fits they go back to
 * MaxFontSize.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Interactivity;

namespace Palladium.Common.Helpers
{
    public class ScaleFontBehavior : Behavior<Grid>
    {
        public static readonly DependencyProperty MaxFontSizeProperty = DependencyProperty.Register("MaxFontSize",
                                                                                                     typeof (double),
                                                                                                     typeof (
                                                                                                         ScaleFontBehavior
                                                                                                         ),
                                                                                                     new
                                                                                                         PropertyMetadata
                                                                                                         (20d));

        public double MaxFontSize
        {
            get { return (double)GetValue(MaxFontSizeProperty); }

            set { SetValue(MaxFontSizeProperty, value); }
        }

        protected override void OnAttached()
        {
            // Only a size change triggers a recalculation; setting MaxFontSize or changing the
            // text does not.
            AssociatedObject.SizeChanged += (s, e) => CalculateFontSize();
        }

        private void CalculateFontSize()
        {
            double newSize = this.MaxFontSize;

            List<TextBlock> textBlocks = VisualHelper.FindVisualChildren<TextBlock>(AssociatedObject);

            // MaxValue means no height limit, which holds when no parent Grid is found or when its
            // row for this Grid is Auto-sized.
            double parentHeight = double.MaxValue;

            Grid parentFrame = VisualHelper.FindUpVisualTree<Grid>(AssociatedObject.Parent);
            if (parentFrame != null)
            {
                try
                {
                    // An Auto row grows with its content, so height is unlimited; otherwise the
                    // Grid's own ActualHeight is the limit. A bad row index, such as a parent with
                    // no row definitions, lands in the catch and leaves the fonts as they are.
                    parentHeight = parentFrame.RowDefinitions[Grid.GetRow(AssociatedObject)].Height == GridLength.Auto
                                       ? double.MaxValue
                                       : AssociatedObject.ActualHeight;
                }
                catch (Exception)
                {

                    return;
                }
               
            }

            foreach (TextBlock tb in textBlocks)
            {
                Size size = MeasureText(tb);
                double xMargins = tb.Margin.Left + tb.Margin.Right;
                double yMargins = tb.Margin.Top + tb.Margin.Bottom;
                double textHeight = size.Height + yMargins;

                double textWidth = size.Width + xMargins;
            


                if (parentHeight < textHeight)
                {
                    // f is how many times the text outgrows the height inside the margins; text 30
                    // high at size 20 in a 20-high Grid with no margins gives f = 1.5 and a size
                    // of 20 / 1.5 ≈ 13.3.
                    double f = ((textHeight - yMargins)/(AssociatedObject.ActualHeight - yMargins));
                    newSize = Math.Min(newSize, MaxFontSize/f);
                  
                }

                ColumnDefinitionCollection columns = AssociatedObject.ColumnDefinitions;
                // The block's column index is clamped to the last column; with no columns the
                // whole Grid width is used, and an Auto column sets no width limit.
                ColumnDefinition columnDefinition = columns.Count > 0
                    ? columns[Math.Min(Grid.GetColumn(tb), columns.Count - 1)]
                    : null;
                double columnWidth = columnDefinition != null ? columnDefinition.ActualWidth : AssociatedObject.ActualWidth;
                double parentWidth = columnDefinition != null && columnDefinition.Width == GridLength.Auto ? double.MaxValue : columnWidth;

                if(parentWidth < textWidth)
                {
                    // Width scales the same way: text 200 wide in a 100-wide column gives fw = 2
                    // and a size of 10.
                    double fw = ((textWidth - xMargins) / (columnWidth - xMargins));
                    newSize = Math.Min(newSize, MaxFontSize / fw);
                }                
            }

            // Below 7 the blocks keep whatever size they already had.
            if (newSize < 7)
                return;

            foreach (TextBlock textBlock in textBlocks)
            {
                textBlock.FontSize = newSize;
            }
        }

        private Size MeasureText(TextBlock tb)
        {
            // No maximum width is set, so the text is measured on one line at MaxFontSize, the
            // size the ratios above assume.
            FormattedText ft = new FormattedText(tb.Text, System.Globalization.CultureInfo.CurrentUICulture,
                                                 FlowDirection.LeftToRight,
                                                 new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch)
                                                     , MaxFontSize, System.Windows.Media.Brushes.Black);

            return new Size(ft.Width, ft.Height);
        }
    }
}
