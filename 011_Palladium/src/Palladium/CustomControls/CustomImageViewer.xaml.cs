/*
 * Shows a collection of ImageDataEntity images one at a time in ImageMain. It offers first,
 * previous, next and last navigation, adds files picked in an open-file dialog, deletes the shown
 * image and lets one image be marked as the default. The collection lives in the
 * MultipleImageValue dependency property. The field i and CurrentImageByte track which entry is on
 * screen, and the navigation and edit handlers update both, then the picture, the default checkbox
 * and the "n of m" text. showHideControls recomputes which buttons and checkbox parts are usable
 * from the item count and the mode flags. The add, delete and default-flag handlers raise
 * eventDisplayLogo so a host can react.
 */
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using Palladium.Common.Helpers;
using System.Windows.Media;
using LanguageResources = Palladium.CustomControls.Properties.languages.Resources;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Interaction logic for CustomImageViewer.xaml
    /// </summary>
    public partial class CustomImageViewer : UserControl
    {
        #region "Properties"

        /// <summary>
        /// Defaults to false, but the constructor assigns true through the wrapper, so a new viewer
        /// starts with the checkbox visible unless multiple images are disallowed.
        /// </summary>
        public static readonly DependencyProperty IsShowDefaultImageCBoxProperty =
            DependencyProperty.Register("IsShowDefaultImageCBox", typeof(bool), typeof(CustomImageViewer),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Registered under the name "IsMultipleImageAllow", which is the name bindings and XAML
        /// must use, not the field name. The default true puts the viewer in multi-image mode;
        /// false switches adding to one file per dialog and hides the default checkbox.
        /// </summary>
        public static readonly DependencyProperty MultipleValueProperty =
            DependencyProperty.Register("IsMultipleImageAllow", typeof(bool), typeof(CustomImageViewer),
            new UIPropertyMetadata(true));

        /// <summary>
        /// The default collection is created once with the metadata; each viewer sets its own
        /// collection in the constructor so instances do not share it.
        /// </summary>
        public static readonly DependencyProperty MultipleImageListValueProperty =
            DependencyProperty.Register("MultipleImageValue", typeof(IEnumerable<ImageDataEntity>), typeof(CustomImageViewer),
            new FrameworkPropertyMetadata(new ObservableCollection<ImageDataEntity>()));

        public static readonly DependencyProperty ImageControlEnabledProperty =
            DependencyProperty.Register("IsEnabledIamgeControlPanel", typeof(bool), typeof(CustomImageViewer),
            new UIPropertyMetadata(true));

        public delegate void DisplayLogo();

        /// <summary>
        /// Raised with no arguments after an add, a delete or any change to the default flags, and
        /// also when nothing actually changed, so handlers should re-read MultipleImageValue rather
        /// than expect a delta.
        /// </summary>
        public event DisplayLogo eventDisplayLogo;

        public bool IsShowDefaultImageCBox
        {
            get { return (bool)GetValue(IsShowDefaultImageCBoxProperty); }
            set
            {
                SetValue(IsShowDefaultImageCBoxProperty, value);
                // WPF bindings and styles write the dependency property directly without calling
                // this setter, so the control refresh here only happens when the property is
                // assigned from code.
                showHideControls();
            }
        }

        public bool IsMultipleImageAllow
        {
            get { return (bool)GetValue(MultipleValueProperty); }
            set
            {
                SetValue(MultipleValueProperty, value);
                showHideControls();
            }
        }

        /// <summary>
        /// The getter casts the stored value to ObservableCollection, so a value of any other
        /// IEnumerable type set on the property makes this getter throw an InvalidCastException.
        /// </summary>
        public ObservableCollection<ImageDataEntity> MultipleImageValue
        {
            get { return (ObservableCollection<ImageDataEntity>)GetValue(MultipleImageListValueProperty); }
            set
            {
                SetValue(MultipleImageListValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IsEnabledIamgeControlPanel
        /// </summary>
        public bool IsEnabledIamgeControlPanel
        {
            get { return (bool)GetValue(ImageControlEnabledProperty); }
            set
            {
                SetValue(ImageControlEnabledProperty, value);
            }
        }

        #endregion

        #region "Variables"

        /// <summary>
        /// Zero-based index of the displayed entry in MultipleImageValue; the navigation handlers
        /// bound-check against it, and the "n" text shows i + 1.
        /// </summary>
        int i = 0;
        private bool _IsShowOperation;
        /// <summary>
        /// Holds the byte array of the displayed image. Lookups compare it with == against each
        /// entry's ImageByte, which is reference equality on arrays, so an entry matches only if it
        /// holds this same array instance, not an equal copy.
        /// </summary>
        private byte[] CurrentImageByte;
        /// <summary>
        /// Set only while AddButton_Click unchecks the default checkbox, so
        /// chkDefaultImage_Unchecked skips clearing the current entry's default flag during that
        /// programmatic change.
        /// </summary>
        private bool _IsAddingImages;

        #endregion

        #region "Variables"

        /// <summary>
        /// Is show operation
        /// </summary>
        public bool IsShowOperation
        {
            get
            {
                return _IsShowOperation;
            }

            // Assigning this does not refresh the buttons; the value takes effect at the next
            // showHideControls call. This is why the constructor sets it before the
            // IsShowDefaultImageCBox assignment that triggers a refresh.
            set
            {
                _IsShowOperation = value;
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomImageViewer" /> class.
        /// </summary>
        public CustomImageViewer()
        {
            InitializeComponent();
            DataContext = this;
            // Gives this instance its own empty collection instead of the shared metadata default.
            // It must run before the IsShowDefaultImageCBox assignment below, because
            // showHideControls reads MultipleImageValue.Count.
            SetCurrentValue(MultipleImageListValueProperty, new ObservableCollection<ImageDataEntity>());
            TextBoxImageCount.Text = "0";
            TextBlockCountOfImage.Text = LanguageResources.lblof + "0";
            IsShowOperation = true;
            IsShowDefaultImageCBox = true;
            showHideControls();
        }

        /// <summary>
        /// Clears the control.
        /// </summary>
        public void ClearControl()
        {
            // Resets only the counter texts and checkbox visibility; the collection,
            // ImageMain.Source, CurrentImageByte and i are left as they are.
            TextBoxImageCount.Text = "0";
            TextBlockCountOfImage.Text = LanguageResources.lblof + "0";
            IsShowDefaultImageCBox = true;
            showHideControls();
        }

        /// <summary>
        /// Shows the hide controls.
        /// </summary>
        public void showHideControls()
        {
            // The visibility step puts the checkbox and its label on screen only when multiple
            // images are allowed and IsShowDefaultImageCBox is true. Otherwise they are Hidden,
            // which keeps their layout space.
            if (IsMultipleImageAllow == false)
            {
                chkDefaultImage.Visibility = Visibility.Hidden;
                chkDefaultLabel.Visibility = Visibility.Hidden;
            }
            else if (IsShowDefaultImageCBox == true)
            {
                chkDefaultImage.Visibility = Visibility.Visible;
                chkDefaultLabel.Visibility = Visibility.Visible;
            }
            else
            {
                chkDefaultImage.Visibility = Visibility.Hidden;
                chkDefaultLabel.Visibility = Visibility.Hidden;
            }

            // Enablement by item count. With 0 items only Add works. With 1 item navigation is
            // dimmed to 0.5 opacity, Delete and the checkbox are enabled, and Add is disabled in
            // single-image mode. With 2 or more items everything is enabled. In the 1-item
            // multi-image case AddButton keeps whatever state it already had.
            if (MultipleImageValue.Count == 0)
            {
                FirstImageButton.IsEnabled = false;
                FirstImageButton.Opacity = 0.50;
                PreviousImageButton.IsEnabled = false;
                PreviousImageButton.Opacity = 0.50;
                NextImageButton.IsEnabled = false;
                NextImageButton.Opacity = 0.50;
                LastImageButton.IsEnabled = false;
                LastImageButton.Opacity = 0.50;
                AddButton.IsEnabled = true;
                AddButton.Opacity = 1;
                DeleteImageButton.IsEnabled = false;
                DeleteImageButton.Opacity = 0.50;
                chkDefaultImage.IsEnabled = false;
                chkDefaultLabel.IsEnabled = false;
            }
            else if (MultipleImageValue.Count == 1)
            {
                if (IsMultipleImageAllow == false)
                {
                    AddButton.IsEnabled = false;
                    AddButton.Opacity = 0.50;
                }
                FirstImageButton.IsEnabled = false;
                FirstImageButton.Opacity = 0.50;
                PreviousImageButton.IsEnabled = false;
                PreviousImageButton.Opacity = 0.50;
                NextImageButton.IsEnabled = false;
                NextImageButton.Opacity = 0.50;
                LastImageButton.IsEnabled = false;
                LastImageButton.Opacity = 0.50;
                DeleteImageButton.IsEnabled = true;
                DeleteImageButton.Opacity = 1;
                chkDefaultImage.IsEnabled = true;
                chkDefaultLabel.IsEnabled = true;
            }
            else
            {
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
                chkDefaultLabel.IsEnabled = true;
            }

            // Applied last so it overrides the count-based choices above: with IsShowOperation
            // false, Add, Delete and the default checkbox stay disabled whatever the item count.
            if (IsShowOperation == false)
            {
                AddButton.IsEnabled = false;
                AddButton.Opacity = 0.50;
                DeleteImageButton.IsEnabled = false;
                DeleteImageButton.Opacity = 0.50;
                chkDefaultImage.IsEnabled = false;
                chkDefaultLabel.IsEnabled = false;
            }
        }

        /// <summary>
        /// Sets the images.
        /// </summary>
        public void SetImages()
        {
            if (MultipleImageValue.Count > 0)
            {
                // Displays the last entry and syncs CurrentImageByte and the checkbox with it, for
                // a caller that has just filled MultipleImageValue.
                CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);

                if (IsMultipleImageAllow == false)
                {
                    // In single-image mode the index is advanced by one rather than set from the
                    // count, and the Add button tooltip switches to the "cannot add multiple
                    // logos" text.
                    i = i + 1;
                    ToolTipService.SetToolTip(AddButton, LanguageResources.lblYoucannotaddmultiplelogos);
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }
                else
                {
                    // Multi-image mode points i at the last entry. For example, with 3 items i
                    // becomes 2 and the text reads "3" and "of 3".
                    i = MultipleImageValue.Count - 1;
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }

                // Guarantees at least one default: if no entry is flagged, the last one is marked.
                // The checkbox was set from that entry's flag before this step, so it does not
                // reflect this change.
                if (MultipleImageValue.Where(x => x.IsDefaultImage).Count() <= 0)
                {
                    MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage = true;
                }

                showHideControls();
            }
            else
            {
                if (MultipleImageValue != null)
                {
                    MultipleImageValue.Clear();
                }

                ImageMain.Source = null;
                chkDefaultImage.IsChecked = false;
                showHideControls();
            }
        }

        /// <summary>
        /// Images the source to bytes.
        /// </summary>
        /// <param name="encoder">The encoder.</param>
        /// <param name="imageSource">The image source.</param>
        /// <returns></returns>
        public byte[] ImageSourceToBytes(BitmapEncoder encoder, ImageSource imageSource)
        {
            // Returns null when imageSource is not a BitmapSource; otherwise the image is encoded
            // in the format of the given encoder.
            byte[] bytes = null;
            var bitmapSource = imageSource as BitmapSource;

            if (bitmapSource != null)
            {
                // The frame is added to the caller's encoder and stays there, so reusing one
                // encoder for a second call would save an extra frame; pass a new encoder each
                // time.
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
        /// Shows the first image.
        /// </summary>
        public void ShowFirstImage()
        {
            if (MultipleImageValue.Count != 0)
            {
                CurrentImageByte = MultipleImageValue.FirstOrDefault().ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue.FirstOrDefault().IsDefaultImage;
                // Moves to index 0, so the counter shows "1" and "of" the item count.
                i = 0;
                TextBoxImageCount.Text = (i + 1).ToString();
                TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
            }
        }

        /// <summary>
        /// Handles the Click event of the DefaultImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void DefaultImage_Click(object sender, RoutedEventArgs e)
        {
            // Clears every entry's default flag, then sets it again only on the entry whose
            // ImageByte is the displayed array, when the checkbox is checked. At most that one
            // entry ends up as the default.
            if (MultipleImageValue.Count != 0)
            {
                if (MultipleImageValue.Count != 0)
                {
                    // The loop variable i hides the field i, so this loop does not change the
                    // displayed position.
                    for (int i = 0; i < MultipleImageValue.Count; i++)
                    {
                        if (MultipleImageValue.ElementAt(i).IsDefaultImage == true)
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
            }

            if (eventDisplayLogo != null)
                eventDisplayLogo();
        }

        #endregion

        #region "Button Click Events"

        /// <summary>
        /// Handles the LostFocus event of the TextBoxImageCount control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TextBoxImageCount_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the FirstImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FirstImageButton_Click(object sender, EventArgs e)
        {
            ShowFirstImage();
        }

        /// <summary>
        /// Handles the Click event of the PreviousImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PreviousImageButton_Click(object sender, EventArgs e)
        {
            if (MultipleImageValue.Count != 0)
            {
                // Steps back only when i is between 1 and Count - 1. For example, with 3 items and
                // i = 2, i becomes 1 and the counter shows "2"; at i = 0 the click does nothing.
                if (i <= MultipleImageValue.Count - 1 && i > 0)
                {
                    i--;
                    CurrentImageByte = MultipleImageValue[i].ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue[i].ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue[i].IsDefaultImage;
                    TextBoxImageCount.Text = (i + 1).ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the NextImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void NextImageButton_Click(object sender, EventArgs e)
        {
            if (MultipleImageValue.Count != 0)
            {
                // Steps forward only while i is below Count - 1. For example, with 3 items and i =
                // 1, i becomes 2 and the counter shows "3"; on the last item the click does
                // nothing.
                if (i < MultipleImageValue.Count-1)
                {

                    i++;
                    CurrentImageByte = MultipleImageValue[i].ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue[i].ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue[i].IsDefaultImage;
                    TextBoxImageCount.Text = (i + 1).ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the LastImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LastImageButton_Click(object sender, EventArgs e)
        {
            if (MultipleImageValue.Count != 0)
            {
                CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                // Jumps to index Count - 1, so the counter text equals the item count.
                i = MultipleImageValue.Count - 1;
                TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
            }
        }

        /// <summary>
        /// Handles the Click event of the AddButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AddButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The dialog filter comes from the localized resource string, and Multiselect allows
            // several files to be picked at once.
            dlg.Filter = LanguageResources.lbladdimage;
            dlg.DereferenceLinks = false;
            dlg.ValidateNames = true;
            dlg.Multiselect = true;

            bool? userClickedOK = dlg.ShowDialog();
            // A cancelled dialog returns before eventDisplayLogo is raised, so cancelling leaves
            // the collection and the host untouched.
            if (userClickedOK.Value == false)
            {
                return;
            }

            if (userClickedOK == true)
            {
                int countOfCheck = dlg.FileNames.Count();
                if (IsMultipleImageAllow == false)
                {
                    ImageDataEntity imageDataEntity = new ImageDataEntity();
                    // Single-image mode reads only dlg.FileName, the first selected file, even if
                    // several files were picked.
                    imageDataEntity.ImageByte = File.ReadAllBytes(dlg.FileName);

                    // When the checkbox is checked, the new image becomes the default and all
                    // earlier entries lose their flag, so exactly one default remains.
                    if (chkDefaultImage.IsChecked == true)
                    {
                        imageDataEntity.IsDefaultImage = true;

                        if (MultipleImageValue != null && MultipleImageValue.Count > 0)
                        {
                            foreach (var item in MultipleImageValue)
                            {
                                item.IsDefaultImage = false;
                            }
                        }
                    }
                    else
                    {
                        imageDataEntity.IsDefaultImage = false;
                    }

                    MultipleImageValue.Add(imageDataEntity);
                    CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                    // As in SetImages, single-image mode advances i by one instead of deriving it
                    // from the count.
                    i = i + 1;
                    ToolTipService.SetToolTip(AddButton, LanguageResources.lblYoucannotaddmultiplelogos);
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }
                else
                {
                    for (int j = 0; j < countOfCheck; j++)
                    {
                        ImageDataEntity imageDataEntity = new ImageDataEntity();
                        imageDataEntity.ImageByte = File.ReadAllBytes(dlg.FileNames.ElementAt(j));

                        // In multi-image mode every new entry starts as non-default. If the
                        // checkbox was checked, it is unchecked with _IsAddingImages set, so the
                        // Unchecked handler leaves the current entry's flag alone and only raises
                        // eventDisplayLogo.
                        if (chkDefaultImage.IsChecked == true)
                        {
                            imageDataEntity.IsDefaultImage = false;
                            _IsAddingImages = true;
                            chkDefaultImage.IsChecked = false;
                            _IsAddingImages = false;
                        }
                        else
                        {
                            imageDataEntity.IsDefaultImage = false;
                        }

                        MultipleImageValue.Add(imageDataEntity);
                    }

                    if (MultipleImageValue.Count > 0)
                    {
                        // If no entry is default after the additions, the last added image is made
                        // default. For example, adding 3 files to 2 entries with no default gives
                        // 5 items; index 4 becomes default, i becomes 4 and the counter shows "5"
                        // and "of 5".
                        if (MultipleImageValue.Where(x => x.IsDefaultImage).Count() <= 0)
                        {
                            MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage = true;
                        }
                    }

                    CurrentImageByte = MultipleImageValue.LastOrDefault().ImageByte;
                    ImageMain.Source = CommonFunctions.GetBitmapImage(MultipleImageValue.LastOrDefault().ImageByte);
                    chkDefaultImage.IsChecked = MultipleImageValue.LastOrDefault().IsDefaultImage;
                    i = MultipleImageValue.Count -1;
                    TextBoxImageCount.Text = MultipleImageValue.Count.ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }

                showHideControls();
            }
            eventDisplayLogo?.Invoke();
        }

        /// <summary>
        /// Handles the Click event of the DeleteImageButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DeleteImageButton_Click(object sender, EventArgs e)
        {
            // Deleting only happens while an image is displayed; eventDisplayLogo is raised in
            // either case.
            if (ImageMain.Source != null)
            {
                int j = 0;
                if (MultipleImageValue.Count != 0)
                {
                    // Removes the first entry whose ImageByte is the displayed array (reference
                    // match) and records its index in j. If nothing matches, nothing is removed
                    // and j stays 0.
                    for (int i = 0; i < MultipleImageValue.Count; i++)
                    {
                        if (MultipleImageValue[i].ImageByte == CurrentImageByte)
                        {
                            MultipleImageValue.RemoveAt(i);
                            j = i;
                            break;
                        }
                    }

                    // This i is the field again, since the loop variable above is out of scope; it
                    // is reset before the branches below choose the new position.
                    i = 0;
                }

                if (MultipleImageValue.Count != 0)
                {
                    // Chooses what to show after removal. With j = 0 the new first entry is shown.
                    // If entries remain past j, the one that moved into slot j, the former next
                    // image, is shown. If the last entry was removed, the new last one at j - 1 is
                    // shown. For example, deleting index 3 of 4 leaves 3 items and shows index 2
                    // with counter "3".
                    if (j == 0)
                    {
                        CurrentImageByte = MultipleImageValue[j].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[j].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = j;
                    }
                    else if (MultipleImageValue.Count > j)
                    {
                        CurrentImageByte = MultipleImageValue[j].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[j].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = j;
                    }
                    else if (MultipleImageValue.Count == j)
                    {
                        CurrentImageByte = MultipleImageValue[j - 1].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[j - 1].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = j-1;
                    }
                    else
                    {
                        CurrentImageByte = MultipleImageValue[MultipleImageValue.Count - 1].ImageByte;
                        chkDefaultImage.IsChecked = MultipleImageValue[MultipleImageValue.Count - 1].IsDefaultImage;
                        ImageMain.Source = CommonFunctions.GetBitmapImage(CurrentImageByte);
                        i = MultipleImageValue.Count() - 1; 
                    }

                    TextBoxImageCount.Text = (i + 1).ToString();
                    TextBlockCountOfImage.Text = LanguageResources.lblof + MultipleImageValue.Count.ToString();
                }
                else
                {
                    // The collection is now empty, so the display, tracked bytes and counters are
                    // reset to their empty state.
                    CurrentImageByte = null;
                    ImageMain.Source = null;
                    chkDefaultImage.IsChecked = false;
                    TextBoxImageCount.Text = "0";
                    TextBlockCountOfImage.Text = LanguageResources.lblof + "0";
                }

                showHideControls();
            }

            eventDisplayLogo?.Invoke();
        }

        private void chkDefaultImage_Checked(object sender, RoutedEventArgs e)
        {
            if (MultipleImageValue.Count != 0)
            {
				// Checking the box clears every entry's flag, then marks the entry holding the
				// displayed array, keeping a single default. If no entry matches, no default
				// remains.
				foreach (var item in MultipleImageValue)
				{
					item.IsDefaultImage = false;
				}

				var image = (MultipleImageValue.FirstOrDefault(x => x.ImageByte == CurrentImageByte));
				if (image != null)
				{
					image.IsDefaultImage = true;
				}
			}

			eventDisplayLogo?.Invoke();
		}

		private void chkDefaultImage_Unchecked(object sender, RoutedEventArgs e)
		{
			// Unchecking clears only the displayed entry's flag and leaves the others unchanged.
			// It is skipped while AddButton_Click sets _IsAddingImages.
			if (MultipleImageValue.Count != 0 && !_IsAddingImages)
			{
				var image = (MultipleImageValue.FirstOrDefault(x => x.ImageByte == CurrentImageByte));

				if (image != null)
				{
					image.IsDefaultImage = false;
				}
			}

			eventDisplayLogo?.Invoke();
		}


		#endregion
	}
}
