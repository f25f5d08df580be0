/*
 * Touchscreen image picker that holds a bindable collection of ImageDataEntity items, shows one at
 * a time in ImageMain, and lets the user add files, step through them, delete the shown one and
 * mark a default. The field i and CurrentImageByte track the shown item, and each handler that
 * changes the view updates them together with the "n of m" counter text. After a change,
 * showHideControls sets button enablement from the item count and checkbox visibility from
 * IsMultipleImageAllow and IsShowDefaultImageCBox. Host code fills MultipleImageValue and calls
 * SetImages to show the last item. Adding, deleting and toggling the default raise
 * eventDisplayLogo so the host can react.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Palladium.Common.Helpers;
using Palladium.Entities;

namespace Palladium.CustomControls.ImageNavigator
{
    public partial class CustomImageViewerTouchscreen : UserControl
    {
        /// <summary>
        /// Signature of eventDisplayLogo: it carries no arguments, so listeners must read
        /// MultipleImageValue themselves to see what changed.
        /// </summary>
        public delegate void DisplayLogo();

        /// <summary>
        /// Zero-based position that Next, Previous and the counter text work from; most paths set
        /// it to the shown item's index, but in single-image mode SetImages and AddButton_Click
        /// increment it instead.
        /// </summary>
        private int i;
        /// <summary>
        /// Array of the item currently shown; DeleteImageButton_Click and DefaultImage_Click find
        /// that item by comparing arrays with ==, which compares references, so this must be the
        /// very array held by the item.
        /// </summary>
        private byte[] CurrentImageByte;

        /// <summary>
        /// Defaults to false, but the constructor sets it to true; only the CLR setter below reruns
        /// showHideControls, while bindings and direct SetValue calls skip it.
        /// </summary>
        public static readonly DependencyProperty IsShowDefaultImageCBoxProperty = DependencyProperty.Register("IsShowDefaultImageCBox", typeof(bool), typeof(CustomImageViewerTouchscreen), new FrameworkPropertyMetadata(false));

        public event DisplayLogo eventDisplayLogo;

        public bool IsShowDefaultImageCBox
        {
            get
            {
                return (bool)GetValue(IsShowDefaultImageCBoxProperty);
            }
            set
            {
                SetValue(IsShowDefaultImageCBoxProperty, value);
                // Runs after SetValue so showHideControls reads the new flag.
                showHideControls();
            }
        }

        /// <summary>
        /// Registered under the name IsMultipleImageAllow; when false the control acts as a
        /// single-logo picker: the default checkbox is hidden and only the first file chosen in the
        /// dialog is read.
        /// </summary>
        public static readonly DependencyProperty MultipleValueProperty = DependencyProperty.Register("IsMultipleImageAllow", typeof(bool), typeof(CustomImageViewerTouchscreen), new UIPropertyMetadata(true));

        /// <summary>
        /// The metadata default is one collection instance shared by every control of this type, so
        /// the constructor gives each instance its own collection with SetCurrentValue.
        /// </summary>
        public static readonly DependencyProperty MultipleImageListValueProperty = DependencyProperty.Register("MultipleImageValue", typeof(IEnumerable<ImageDataEntity>), typeof(CustomImageViewerTouchscreen), new FrameworkPropertyMetadata(new ObservableCollection<ImageDataEntity>()));

        public static readonly DependencyProperty ImageControlEnabledProperty = DependencyProperty.Register("IsEnabledIamgeControlPanel", typeof(bool), typeof(CustomImageViewerTouchscreen), new UIPropertyMetadata(true));

        public bool IsMultipleImageAllow
        {
            get
            {
                return (bool)GetValue(MultipleValueProperty);
            }
            set
            {
                SetValue(MultipleValueProperty, value);
                showHideControls();
            }
        }

        /// <summary>
        /// Replacing the collection does not refresh the view; call SetImages afterwards to show
        /// the last item and update the counter.
        /// </summary>
        public ObservableCollection<ImageDataEntity> MultipleImageValue
        {
            get
            {
                return (ObservableCollection<ImageDataEntity>)GetValue(MultipleImageListValueProperty);
            }
            set
            {
                SetValue(MultipleImageListValueProperty, value);
            }
        }

        public bool IsEnabledIamgeControlPanel
        {
            get
            {
                return (bool)GetValue(ImageControlEnabledProperty);
            }
            set
            {
                SetValue(ImageControlEnabledProperty, value);
            }
        }

        public CustomImageViewerTouchscreen()
        {
            InitializeComponent();
            // Lets the XAML bind directly to this control's own dependency properties.
            DataContext = this;
            TextBoxImageCount.Text = "0";
            TextBlockCountOfImage.Text = "of 0";
            // This goes through the CLR setter, so showHideControls already runs here, against the
            // metadata default collection, before the per-instance one is set below.
            IsShowDefaultImageCBox = true;

            // SetCurrentValue gives this instance its own empty collection without replacing any
            // binding on the property.
            SetCurrentValue(MultipleImageListValueProperty, new ObservableCollection<ImageDataEntity>());

            if (MultipleImageValue != null)
            {
                MultipleImageValue.Clear();
            }
            showHideControls();
        }

        /// <summary>
        /// Resets the counter text and shows the default checkbox, but leaves MultipleImageValue,
        /// ImageMain and the field i as they are; for an empty view, clear the collection and call
        /// SetImages as well.
        /// </summary>
        public void ClearControl()
        {
            TextBoxImageCount.Text = "0";
            TextBlockCountOfImage.Text = "of 0";
            IsShowDefaultImageCBox = true;
            showHideControls();
        }

        /// <summary>
        /// Checkbox visibility comes from the two flags, and button enablement from the item count;
        /// disabled buttons are dimmed to half opacity.
        /// </summary>
        public void showHideControls()
        {
            if (!IsMultipleImageAllow)
            {
                chkDefaultImage.Visibility = Visibility.Hidden;
            }
            else if (IsShowDefaultImageCBox)
            {
                chkDefaultImage.Visibility = Visibility.Visible;
            }
            else
            {
                chkDefaultImage.Visibility = Visibility.Hidden;
            }

            // No items: only Add is usable, and the default checkbox cannot be toggled.
            if (MultipleImageValue.Count == 0)
            {
                FirstImageButton.IsEnabled = false;
                FirstImageButton.Opacity = .5;
                PreviousImageButton.IsEnabled = false;
                PreviousImageButton.Opacity = .5;
                NextImageButton.IsEnabled = false;
                NextImageButton.Opacity = .5;
                LastImageButton.IsEnabled = false;
                LastImageButton.Opacity = .5;
                AddButton.IsEnabled = true;
                AddButton.Opacity = 1;
                DeleteImageButton.IsEnabled = false;
                DeleteImageButton.Opacity = .5;
                chkDefaultImage.IsEnabled = false;
            }
            else if (MultipleImageValue.Count == 1)
            {
                // With one item there is nothing to navigate; in single-image mode Add is disabled
                // so a second logo cannot be added, while in multi-image mode Add keeps whatever
                // state it had.
                if (!IsMultipleImageAllow)
                {
                    AddButton.IsEnabled = false;
                    AddButton.Opacity = .5;
                }
                FirstImageButton.IsEnabled = false;
                FirstImageButton.Opacity = .5;
                PreviousImageButton.IsEnabled = false;
                PreviousImageButton.Opacity = .5;
                NextImageButton.IsEnabled = false;
                NextImageButton.Opacity = .5;
                LastImageButton.IsEnabled = false;
                LastImageButton.Opacity = .5;
                DeleteImageButton.IsEnabled = true;
                DeleteImageButton.Opacity = 1;
                chkDefaultImage.IsEnabled = true;
            }
            else
            {
                // Two or more items: every button is enabled, including Add even in single-image
                // mode.
                FirstImageButton.IsEnabled = true;
                FirstImageButton.Opacity = 1;
                PreviousImageButton.IsEnabled = true;
                PreviousImageButton.Opacity = 1;
                NextImageButton.IsEnabled = true;
                NextImageButton.Opacity = 1;
                LastImageButton.IsEnabled = true;
                LastImageButton.Opacity = 1;
                AddButton.IsEnabled = true;
                AddButton.Opacity = 1;
                DeleteImageButton.IsEnabled = true;
                DeleteImageButton.Opacity = 1;
                chkDefaultImage.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shows the last item and points the counter at it; for example, with 3 items the counter
        /// reads "3" and "of 3" and, in multi-image mode, i becomes 2.
        /// </summary>
        public void SetImages()
        {
            if (MultipleImageValue.Count > 0)
            {
                CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);
                if (!IsMultipleImageAllow)
                {
                    i++;
                    ToolTipService.SetToolTip(AddButton, "You cannot add multiple logos");
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
                }
                else
                {
                    i = MultipleImageValue.Count - 1;
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
                }

                // If no item is flagged default, the last one is flagged; the checkbox was already
                // set from that item above, so it does not reflect this change until the item is
                // shown again.
                if (MultipleImageValue.Where(x => x.IsDefaultImage).Count() <= 0)
                {
                    MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage = true;
                }

                showHideControls();
            }
            else
            {
                // Reached when Count is 0; this branch blanks the picture and unchecks the box,
                // but leaves the counter text as it was.
                if (MultipleImageValue != null)
                {
                    MultipleImageValue.Clear();
                }

                ImageMain.Source = null;

                chkDefaultImage.IsChecked = false;
            }
        }

        /// <summary>
        /// Encodes imageSource with the given encoder and returns the bytes, or null when the
        /// source is not a BitmapSource; each call adds a frame to the encoder and WPF encoders
        /// save only once, so pass a fresh encoder per call.
        /// </summary>
        public byte[] ImageSourceToBytes(BitmapEncoder encoder, ImageSource imageSource)
        {
            byte[] bytes = null;
            var bitmapSource = imageSource as BitmapSource;

            if (bitmapSource != null)
            {
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));

                using (var stream = new MemoryStream())
                {
                    encoder.Save(stream);
                    bytes = stream.ToArray();
                }
            }

            return bytes;
        }

        /// <summary>
        /// Opens a multi-select file dialog, reads each chosen file into a new ImageDataEntity,
        /// appends it, shows the last added item, then refreshes the buttons and raises
        /// eventDisplayLogo.
        /// </summary>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "All image formats (*.jpg; *.jpeg; *.bmp; *.png)|*.jpg;*.jpeg;*.bmp;*.png",
                DereferenceLinks = false,
                ValidateNames = true,
                Multiselect = true
            };

            bool? result = openFileDlg.ShowDialog();

            // Cancelling or closing the dialog returns here, before eventDisplayLogo is raised.
            if (result != true)
            {
                return;
            }

            if (result == true)
            {
                int imageCount = openFileDlg.FileNames.Count();
                // Single-image mode reads only FileName, which is the first selected file, even if
                // several were picked.
                if (!IsMultipleImageAllow)
                {
                    ImageDataEntity model = new ImageDataEntity();
                    model.ImageByte = File.ReadAllBytes(openFileDlg.FileName);

                    // A checked box makes the new item the only default by clearing the flag on
                    // every existing item.
                    if (chkDefaultImage.IsChecked == true)
                    {
                        model.IsDefaultImage = true;

                        if (MultipleImageValue != null && MultipleImageValue.Count > 0)
                        {
                            foreach (ImageDataEntity list in MultipleImageValue)
                            {
                                list.IsDefaultImage = false;
                            }
                        }
                    }
                    else
                    {
                        model.IsDefaultImage = false;
                    }

                    MultipleImageValue.Add(model);

                    CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                    i++;
                    ToolTipService.SetToolTip(AddButton, "You cannot add multiple logos");
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
                }
                else
                {
                    for (int id = 0; id < imageCount; id++)
                    {
                        ImageDataEntity FileModel = new ImageDataEntity();
                        FileModel.ImageByte = System.IO.File.ReadAllBytes(openFileDlg.FileNames.ElementAt(id));

                        // In multi-image mode every added file starts as non-default; a checked
                        // box is only unchecked on the first file.
                        if (chkDefaultImage.IsChecked == true)
                        {
                            FileModel.IsDefaultImage = false;
                            chkDefaultImage.IsChecked = false;
                        }
                        else
                        {
                            FileModel.IsDefaultImage = false;
                        }

                        MultipleImageValue.Add(FileModel);
                    }

                    // If no item is default after the batch, the last added item becomes the
                    // default; for example, adding 2 files to an empty list marks the second.
                    if (MultipleImageValue.Count > 0)
                    {
                        if (MultipleImageValue.Where(x => x.IsDefaultImage).Count() <= 0)
                        {
                            MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage = true;
                        }
                    }

                    // The view jumps to the last item, so with 5 items i becomes 4 and the counter
                    // reads "5" and "of 5".
                    CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                    i = MultipleImageValue.Count - 1;
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
                }

                showHideControls();
            }

            eventDisplayLogo?.Invoke();
        }

        /// <summary>
        /// Advances only while i is below the last index, so at i = Count - 1 the click does
        /// nothing; the counter shows i + 1 because i is zero-based.
        /// </summary>
        private void NextImageButton_Click(object sender, RoutedEventArgs e)
        {
            if (MultipleImageValue.Count != 0 && i < MultipleImageValue.Count - 1)
            {
                i++;
                CurrentImageByte = MultipleImageValue[i].ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue[i].ImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue[i].IsDefaultImage;
                TextBoxImageCount.Text = (i + 1).ToString();
                TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
            }
        }

        private void PreviousImageButton_Click(object sender, RoutedEventArgs e)
        {
            // Moves back only while i is between 1 and Count - 1, so the first item is the floor.
            if (MultipleImageValue.Count != 0 && i <= MultipleImageValue.Count - 1 && i > 0)
            {
                i--;
                CurrentImageByte = MultipleImageValue[i].ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue[i].ImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue[i].IsDefaultImage;
                TextBoxImageCount.Text = (i + 1).ToString();
                TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
            }
        }

        /// <summary>
        /// Removes each item whose ImageByte is the same array as CurrentImageByte, then chooses
        /// the next item to show based on the index where the removal happened.
        /// </summary>
        private void DeleteImageButton_Click(object sender, RoutedEventArgs e)
        {
            // With no picture shown the list is left alone, but eventDisplayLogo is still raised
            // at the end.
            if (ImageMain.Source != null)
            {
                int _removedItemIndex = 0;

                if (MultipleImageValue.Count != 0)
                {
                    for (int p = 0; p < MultipleImageValue.Count; p++)
                    {
                        // This is a reference comparison: two items loaded from identical files
                        // hold different arrays, so only the shown item matches.
                        if (MultipleImageValue[p].ImageByte == CurrentImageByte)
                        {
                            MultipleImageValue.RemoveAt(p);

                            _removedItemIndex = p;
                        }
                    }

                    i = 0;
                }

                // Example with 3 items: deleting index 2 leaves Count 2, equal to
                // _removedItemIndex, so index 1 is shown and i becomes 1; deleting index 1 instead
                // shows the item that moved into index 1.
                if (MultipleImageValue.Count != 0)
                {
                    // _removedItemIndex also stays 0 when no item matched, and then the first item
                    // is shown.
                    if (_removedItemIndex == 0)
                    {
                        CurrentImageByte = MultipleImageValue[_removedItemIndex].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[_removedItemIndex].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = _removedItemIndex;
                    }
                    else if (MultipleImageValue.Count > _removedItemIndex)
                    {
                        CurrentImageByte = MultipleImageValue[_removedItemIndex].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[_removedItemIndex].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = _removedItemIndex;
                    }
                    else if (MultipleImageValue.Count == _removedItemIndex)
                    {
                        CurrentImageByte = MultipleImageValue[_removedItemIndex - 1].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[_removedItemIndex - 1].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = _removedItemIndex - 1;
                    }
                    else
                    {
                        // Reached only when the removed index is greater than the new Count; the
                        // new last item is shown.
                        CurrentImageByte = MultipleImageValue[MultipleImageValue.Count - 1].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = MultipleImageValue.Count() - 1;
                    }
                    TextBoxImageCount.Text = (i + 1).ToString();
                    TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
                }
                else
                {
                    // The last item was removed, so the view is blanked and the counter reset to
                    // "0" and "of 0".
                    CurrentImageByte = null;
                    ImageMain.Source = null;
                    chkDefaultImage.IsChecked = false;
                    TextBoxImageCount.Text = "0";
                    TextBlockCountOfImage.Text = "of " + 0;
                }
                showHideControls();
            }

            eventDisplayLogo?.Invoke();
        }

        private void FirstImageButton_Click(object sender, RoutedEventArgs e)
        {
            ShowFirstImage();
        }

        /// <summary>
        /// Public so code outside the control can jump to the first item; does nothing on an empty
        /// list.
        /// </summary>
        public void ShowFirstImage()
        {
            if (MultipleImageValue.Count != 0)
            {
                CurrentImageByte = MultipleImageValue.FirstOrDefault().ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue.FirstOrDefault().IsDefaultImage;
                i = 0;
                TextBoxImageCount.Text = (i + 1).ToString();
                TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
            }
        }

        private void LastImageButton_Click(object sender, RoutedEventArgs e)
        {
            // Gives the same view SetImages leaves in multi-image mode, but without flagging a
            // default.
            if (MultipleImageValue.Count != 0)
            {
                CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                i = MultipleImageValue.Count - 1;
                TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                TextBlockCountOfImage.Text = "of " + MultipleImageValue.Count.ToString();
            }
        }

        /// <summary>
        /// Clears the default flag on every item, then sets it again only on the shown item if the
        /// box is checked, so at most that item stays default and unchecking leaves none; the
        /// loop's i is a local and does not move the navigation field.
        /// </summary>
        private void DefaultImage_Click(object sender, RoutedEventArgs e)
        {
            if (MultipleImageValue.Count != 0 && MultipleImageValue.Count != 0)
            {
                for (int i = 0; i < MultipleImageValue.Count; i++)
                {
                    if (MultipleImageValue.ElementAt(i).IsDefaultImage)
                    {
                        MultipleImageValue.ElementAt(i).IsDefaultImage = false;
                    }

                    if (MultipleImageValue.ElementAt(i).ImageByte == CurrentImageByte)
                    {
                        if (chkDefaultImage.IsChecked == false)
                        {
                            MultipleImageValue.ElementAt(i).IsDefaultImage = false;
                        }
                        else if (chkDefaultImage.IsChecked == true)
                        {
                            MultipleImageValue.ElementAt(i).IsDefaultImage = true;
                        }
                    }
                }
            }
            // Raised even when the list is empty, so listeners see every toggle.
            eventDisplayLogo?.Invoke();
        }

        /// <summary>
        /// Leaving the counter box does nothing; typing a number there does not jump to that image.
        /// </summary>
        private void TextBoxImageCount_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Also empty, so this focus change has no effect either.
        /// </summary>
        private void TextBoxImageqCount_LostFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}
