/*
 * Drives a postcard layout canvas: labels and illustration images are placed on the view's canvas
 * and kept by name in the content model's two dictionaries. Mouse handlers attached to each
 * control drag, resize and select it. The flags allowDrug_, allowReSize_ and illustDrugable_ carry
 * state from a press through the moves to the release. Combo box and text handlers write font
 * size, family, colour and text onto the selected label, and setPropertiesInInputView copies a
 * label's values back into those inputs. Saving requires a year, a name and at least one control,
 * then runs a subject with an update observer and returns to the main menu. XML restore looks up
 * each control by name and reapplies its stored geometry and font.
 */
namespace Galdelin.Nengajou.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using System.Windows;
    using System.Windows.Media;
    using Galdelin.Nengajou.Models.DataBases;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Galdelin.Nengajou.Models;
    using Galdelin.Nengajou.Views;
    using Microsoft.Win32;
    using System.IO;
    using System.Text;
    using Galdelin.Nengajou.Models.InnerCanvasStateModels;
    using System.Xml.Linq;
    using Galdelin.Nengajou.Models.Contents;
    using Galdelin.Nengajou.ObserverPattern.Observers;
    using Galdelin.Nengajou.ObserverPattern.Subjects;
    using Galdelin.Framework.ViewModels;
    using Galdelin.Framework.Commands;


    /// <summary>
    /// イラスト作成画面のビューモデルです。
    /// </summary>
    public class IllustLayoutViewModel : Galdelin.Framework.ViewModels.AViewModel
    {
        /// <summary>
        /// Created in the constructor; its execute and can-execute delegates call back into this
        /// view model.
        /// </summary>
        private IllustLayoutInfoContentModel IllustLayoutInfo_;

        /// <summary>
        ///  色名とブラシを関連付ける辞書です。
        /// </summary>
        protected Dictionary<string, Brush> ColorDictionary;

        /// <summary>
        ///  現在選択しているラベルのデフォルト位置です。
        /// </summary>
        private Point objectDefaultPosition_;

        /// <summary>
        ///  現在選択しているイラストのデフォルト位置です。
        /// </summary>
        private Point illustDefaultPosition_;

        //// 処理状態管理変数
        ////==============
        /// <summary>
        ///  ドラック有効状態を管理します。
        /// </summary>
        private bool allowDrug_ = false;

        /// <summary>
        /// 再サイズ変更有効状態を管理します。
        /// </summary>
        private bool allowReSize_ = false;

        /// <summary>
        /// イラストのドラッグ状態を管理します。
        /// </summary>
        private bool illustDrugable_ = false;

        ////==============

        /// <summary>
        /// キャンバスの横幅を取得します。
        /// </summary>
        public double CanvasWidth
        {
            // Dragging and resizing clamp against this value, which is read from the view each
            // time. If View is not an IllustLayoutView, the as cast gives null and reading it
            // throws.
            get { return (this.View as IllustLayoutView).canvas1.Width; }
        }

        /// <summary>
        /// キャンバスの縦幅を取得します。
        /// </summary>
        public double CanvasHeight
        {
            get { return (this.View as IllustLayoutView).canvas1.Height; }
        }

        /// <summary>
        /// はがきレイアウト情報を取得します。
        /// </summary>
        public IllustLayoutInfoContentModel IllustLayoutInfo
        {
            get { return this.IllustLayoutInfo_; }
            set { this.IllustLayoutInfo_ = value; }
        }

        /// <summary>
        /// イラストレイアウト情報コンテンツモデルのファクトリメソッドを利用し、
        /// オブザーバーパターンを利用したためのビューモデルを初期化します。
        /// </summary>
        public IllustLayoutViewModel()
        {
            // The model must exist before its delegates can be assigned.
            this.IllustLayoutInfo = ContentModelFactory.createIllustLayoutContentModel();
            this.IllustLayoutInfo.canExeDelegate_ = new CanExecuteDelegate(this.canExecuteMethod);
            this.IllustLayoutInfo.exeDelegate_ = new executeDelegate(this.executeMethod);
        }

        /// <summary>
        /// ビューを初期化します。
        /// </summary>
        public void initView()
        {
            // The null check makes this setup run only once. Later calls, including the one made
            // on every XML restore, keep the existing controls and combo box contents.
            if (this.IllustLayoutInfo.LabelDictionary == null)
            {
                this.IllustLayoutInfo.LabelDictionary = new Dictionary<string, Label>();
                this.IllustLayoutInfo.IllustDictionary = new Dictionary<string, Image>();

                // initFontColorComboBox also builds ColorDictionary, which the colour handler,
                // setPropertiesInInputView and labelCreator all read.
                this.initFontSizeComboBox();
                this.initFontFamilyComboBox();
                this.initFontColorComboBox();
            }
        }

        /// <summary>
        /// フォントサイズコンボボックスを初期化します。
        /// </summary>
        protected void initFontSizeComboBox()
        {
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Clear();
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(8);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(10);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(12);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(14);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(16);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(18);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(20);
            (this.View as IllustLayoutView).comboBoxFontSize.Items.Add(24);
        }

        /// <summary>
        /// フォントファミリーコンボボックスを初期化します。
        /// </summary>
        protected void initFontFamilyComboBox()
        {
            try
            {
                // The subject runs with no observer attached, only so that its "infoList" entry
                // gets filled.
                GetFontFamilyInfoSubject subject = new GetFontFamilyInfoSubject();
                // Each list element is cast to FontFamilyInfoContentModel by the foreach. A
                // missing list or an element of another type throws, and the throw is caught
                // below.
                subject.doMyRole();

                (this.View as IllustLayoutView).comboBoxFontFamily.Items.Clear();

                // まとめてコンボボックスにアイテムを追加
                foreach (FontFamilyInfoContentModel elem in subject.models["infoList"] as List<IContentModel>)
                {
                    (this.View as IllustLayoutView).comboBoxFontFamily.Items.Add(elem.FontFamilyName);
                }
            }
            catch (Exception e)
            {
                // Only logged. The combo box may already have been cleared, so it can be left
                // empty.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// フォントカラコンボボックスを初期化します。
        /// </summary>
        protected void initFontColorComboBox()
        {
            try
            {
                // A new dictionary is built on every call. Its keys are the names shown in the
                // combo box, and its values are the shared WPF Brushes.
                this.ColorDictionary = new Dictionary<string, Brush>();
                this.ColorDictionary.Add("黒色", Brushes.Black);
                this.ColorDictionary.Add("あお色", Brushes.Blue);
                this.ColorDictionary.Add("みどり色", Brushes.Green);
                this.ColorDictionary.Add("赤色", Brushes.Red);
                this.ColorDictionary.Add("黄色", Brushes.Yellow);
                this.ColorDictionary.Add("白色", Brushes.White);

                (this.View as IllustLayoutView).comboBoxFontColor.Items.Clear();

                // まとめてコンボボックスにアイテムを追加
                foreach (KeyValuePair<string, Brush> color in this.ColorDictionary)
                {
                    (this.View as IllustLayoutView).comboBoxFontColor.Items.Add(color.Key);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 入力領域にコントロールの設定された値を反映させます。
        /// </summary>
        /// <param name="control">見本を取得するコントロール</param>
        protected void setPropertiesInInputView(Control control)
        {
            // int.Parse throws FormatException for a fractional size such as 14.5, whose text is
            // "14.5". The catch then skips the text and colour updates that follow. The text box
            // is filled from SelectedLabel rather than from control, so the caller must set
            // SelectedLabel first.
            try
            {
                // A null control leaves every input unchanged.
                if(control == null) return;
                // コンボボックス
                (this.View as IllustLayoutView).comboBoxFontFamily.SelectedItem = control.FontFamily.ToString();
                (this.View as IllustLayoutView).comboBoxFontSize.SelectedItem = int.Parse(control.FontSize.ToString());

                // テキストボックス
                (this.View as IllustLayoutView).textBoxMultiText.Text = this.IllustLayoutInfo.SelectedLabel.Content.ToString();

                // コンボボックス
                foreach (KeyValuePair<string, Brush> color in this.ColorDictionary)
                {
                    // Brushes are matched by their text, for example Brushes.Red gives
                    // "#FFFF0000". A colour that is not in the dictionary leaves the colour combo
                    // box unchanged.
                    if (control.Foreground.ToString().Equals(color.Value.ToString()))
                    {
                        (this.View as IllustLayoutView).comboBoxFontColor.SelectedItem = color.Key;
                        // Stops at the first match.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 入力領域にイラストの設定された値を反映させます。
        /// </summary>
        /// <param name="illust">見本を取得するイラスト画像</param>
        protected void setPropertiesInInputView(Image illust)
        {
            // With no image there is nothing to select.
            if(illust == null) return;
            // Throws KeyNotFoundException if the name was never registered. The only caller here
            // wraps this in a try.
            this.IllustLayoutInfo.SelectedIllust = this.IllustLayoutInfo.IllustDictionary[illust.Name];
        }

        //// クリックイベント
        //// =============================
        /// <summary>
        ///  サイズコンボボックスで選択状態が変更されたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void onFontSizeComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection becomes null when the items are cleared. The guard ignores that case, and
            // it also ignores changes made while no label is selected.
            if (this.IllustLayoutInfo.SelectedLabel != null && (sender as Selector).SelectedItem != null)
            {
                // The item's text is parsed back to a number, so item 12 becomes "12" and then
                // 12.0.
                this.IllustLayoutInfo.SelectedLabel.FontSize = double.Parse((sender as Selector).SelectedItem.ToString());
            }
        }

        /// <summary>
        /// フォントファミリーコンボボックスがオープンされたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void onFontFamilyComboBoxOpened(object sender, EventArgs e)
        {
            try
            {
                GetFontFamilyInfoSubject subject = new GetFontFamilyInfoSubject();
                subject.doMyRole();

                (this.View as IllustLayoutView).comboBoxFontFamily.Items.Clear();

                // まとめてコンボボックスにアイテムを追加
                foreach (FontFamilyInfoContentModel elem in subject.models["infoList"] as List<IContentModel>)
                {
                    (this.View as IllustLayoutView).comboBoxFontFamily.Items.Add(elem.FontFamilyName);
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.ToString());
            }
        }

        /// <summary>
        /// フォントファミリーコンボボックスで選択状態が変更されたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void onFontFamilyComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IllustLayoutInfo.SelectedLabel != null && (sender as Selector).SelectedItem != null)
            {
                // The selected family name is turned back into a FontFamily.
                this.IllustLayoutInfo.SelectedLabel.FontFamily =
                    new FontFamily((sender as Selector).SelectedItem.ToString());
            }
        }

        /// <summary>
        /// フォント色コンボボックスで選択状態が変更されたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void onFontColorComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IllustLayoutInfo.SelectedLabel != null && (sender as Selector).SelectedItem != null)
            {
                // The item text is used as a key into ColorDictionary. An unknown key throws
                // KeyNotFoundException here, and nothing in this handler catches it.
                this.IllustLayoutInfo.SelectedLabel.Foreground =
                    this.ColorDictionary[(sender as Selector).SelectedItem.ToString()];
            }
        }

        /// <summary>
        /// ラベル内容のテキストボックスの値が変更されたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void onMultiTextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing while no label is selected changes nothing.
            if (this.IllustLayoutInfo.SelectedLabel == null) return;
            // The whole text box content replaces the label's content on every change.
            this.IllustLayoutInfo.SelectedLabel.Content = (this.View as IllustLayoutView).textBoxMultiText.Text;
        }

        /// <summary>
        /// ラベルにマウス関係のイベントを設定します。
        /// </summary>
        /// <param name="label">設定するラベル</param>
        protected void setLabelMouseEvents(Label label)
        {
            //// ラベルのマウスイベント
            //// ========================================
            /// <summary>
            ///  ラベルのマウスボタンが押されたイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            label.PreviewMouseDown += (object sender, MouseButtonEventArgs e) =>
            {
                // This handler chooses between resize and drag on each press and selects the
                // label.
                try
                {
                    if (label != null)
                    {
                        // The pointer position is relative to the canvas. The grab offset inside
                        // the label is saved so that a drag keeps the label under the same point
                        // of the pointer.
                        Point position = Mouse.GetPosition((this.View as IllustLayoutView).canvas1);
                        this.objectDefaultPosition_ = e.GetPosition(label);

                        // ラベルの右下位置でマウスを押された時は、サイズ変更開始
                        if (Canvas.GetLeft(label) + label.Width - 10 < position.X
                            && position.X < Canvas.GetLeft(label) + label.Width + 1
                            || Canvas.GetTop(label) + label.Height - 10 < position.Y
                            && position.Y < Canvas.GetTop(label) + label.Height + 1)
                        {
                            // && binds tighter than ||. So a press within 10 units of the right
                            // edge, or within 10 units of the bottom edge, starts a resize; for
                            // example, with left 50 and width 100, any X from 141 to 150
                            // qualifies. A new label has no Width or Height set, so both are NaN
                            // and every comparison is false: pressing such a label always starts a
                            // drag.
                            this.allowReSize_ = true;
                        }
                        // 押された位置がリサイズ範囲外であれば、ドラック開始
                        else
                        {
                            this.allowDrug_ = true;
                        }

                        // Capturing the mouse keeps move events arriving while the pointer leaves
                        // the label; the capture is released in the mouse up handler.
                        label.CaptureMouse();
                        // An unregistered name throws KeyNotFoundException here, which is caught
                        // below.
                        this.IllustLayoutInfo.SelectedLabel = this.IllustLayoutInfo.LabelDictionary[label.Name];
                        this.setPropertiesInInputView(label);
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
            };

            /// <summary>
            ///  ラベルの上をマウスカーソルが動かされたイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            label.PreviewMouseMove += (object sender, MouseEventArgs e) =>
            {
                try
                {
                    // Dragging is checked first, so only one mode acts on a move.
                    if (this.allowDrug_)
                    {
                        Point position = Mouse.GetPosition((this.View as IllustLayoutView).canvas1);
                        Label thisLabel = sender as Label;

                        double left;
                        double top;

                        // Left is clamped to the range from 3 to CanvasWidth − width − 3. For
                        // example, with a 400 wide canvas and a 100 wide label, a raw left of 350
                        // fails the second test (350 + 100 + 3 > 400), so left becomes 297. With a
                        // NaN width the second test is false, and only the lower margin applies.
                        if (position.X - this.objectDefaultPosition_.X < 3)
                        {
                            left = 3;
                        }
                        else if (position.X - this.objectDefaultPosition_.X + thisLabel.Width + 3 > this.CanvasWidth)
                        {
                            left = this.CanvasWidth - thisLabel.Width - 3;
                        }
                        else
                        {
                            left = position.X - this.objectDefaultPosition_.X;
                        }

                        // Top is clamped the same way against CanvasHeight.
                        if (position.Y - this.objectDefaultPosition_.Y < 3)
                        {
                            top = 3;
                        }
                        else if (position.Y - this.objectDefaultPosition_.Y + thisLabel.Height + 3 > this.CanvasHeight)
                        {
                            top = this.CanvasHeight - thisLabel.Height - 3;
                        }
                        else
                        {
                            top = position.Y - this.objectDefaultPosition_.Y;
                        }

                        // The clamped position is applied to the label that raised the event.
                        Canvas.SetLeft(thisLabel, left);
                        Canvas.SetTop(thisLabel, top);
                    }
                    else if (this.allowReSize_)
                    {
                        Point position = Mouse.GetPosition((this.View as IllustLayoutView).canvas1);
                        Label thisLabel = sender as Label;

                        // Width changes only while the pointer is more than 30 right of the
                        // label's left edge and more than 3 inside the canvas's right edge. For
                        // example, with left 50 and the pointer at 200, the width becomes 147.
                        // Moves outside that band leave the last width in place.
                        if (Canvas.GetLeft(thisLabel) + 30 < position.X && position.X + 3 < this.CanvasWidth)
                        {
                            thisLabel.Width = position.X - Canvas.GetLeft(thisLabel) - 3;
                        }

                        // Height follows the same rule measured from the top edge.
                        if (Canvas.GetTop(thisLabel) + 30 < position.Y && position.Y + 3 < this.CanvasHeight)
                        {
                            thisLabel.Height = position.Y - Canvas.GetTop(thisLabel) - 3;
                        }
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
            };

            /// <summary>
            ///  ラベルのマウスを離された時のイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            label.PreviewMouseUp += (object sender, MouseButtonEventArgs e) =>
            {
                Label thisLabel = sender as Label;

                try
                {
                    // Clearing both flags stops moves that arrive after release from dragging or
                    // resizing the label.
                    this.allowDrug_ = false;
                    this.allowReSize_ = false;
                    this.IllustLayoutInfo.SelectedLabel = thisLabel;
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }

                // Any background set on the label is cleared on release.
                thisLabel.Background = null;

                // Releases the capture taken when the button was pressed.
                thisLabel.ReleaseMouseCapture();
            };
            //// ========================================
        }

        /// <summary>
        /// イラスト画像にマウス関係のイベントを設定します。
        /// </summary>
        /// <param name="illust">設定するイラスト画像</param>
        protected void setIllustMouseEvents(Image illust)
        {
            //// イラスト画像のマウスイベント
            //// ========================================
            /// <summary>
            /// イラスト画像のマウスボタンが押されたイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            illust.PreviewMouseDown += (object sender, MouseButtonEventArgs e) =>
            {
                try
                {
                    // Images can only be dragged; this handler has no resize branch.
                    Image obj = sender as Image;

                    if (obj != null)
                    {
                        this.illustDrugable_ = true;
                        // The offset of the pointer inside the image is kept so the image moves
                        // with the pointer without jumping.
                        this.illustDefaultPosition_ = e.GetPosition(obj);

                        obj.CaptureMouse();
                        // An unknown name throws KeyNotFoundException here, which is caught below.
                        this.IllustLayoutInfo.SelectedIllust = this.IllustLayoutInfo.IllustDictionary[obj.Name];
                        this.setPropertiesInInputView(obj);
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
            };

            /// <summary>
            ///  イラスト画像の上をマウスカーソルが動かされたイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            illust.PreviewMouseMove += (object sender, MouseEventArgs e) =>
            {
                try
                {
                    Image thisIllust = sender as Image;

                    // Unlike labels, the position is not clamped, so an image can be dragged past
                    // any canvas edge, including to negative coordinates.
                    if (this.illustDrugable_)
                    {
                        Point position = Mouse.GetPosition((this.View as IllustLayoutView).canvas1);

                        Canvas.SetLeft(thisIllust, position.X - this.illustDefaultPosition_.X);
                        Canvas.SetTop(thisIllust, position.Y - this.illustDefaultPosition_.Y);
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }
            };

            /// <summary>
            ///  イラスト画像のマウスを離された時のイベントです。
            /// </summary>
            /// <param name="sender">イベントを発生させたオブジェクト</param>
            /// <param name="e">イベント引数</param>
            illust.PreviewMouseUp += (object sender, MouseButtonEventArgs e) =>
            {
                Image thisIllust = sender as Image;

                try
                {
                    // After release, later moves do nothing until the next press.
                    this.illustDrugable_ = false;
                    this.IllustLayoutInfo.SelectedIllust = thisIllust;
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee.ToString());
                }

                // Releases the capture taken when the button was pressed.
                thisIllust.ReleaseMouseCapture();
            };
            //// ========================================
        }

        /// <summary>
        /// キャンバスにイラストを作成して追加します。
        /// </summary>
        /// <param name="allowDropIllustInCanvas">キャンバスに投入可能か</param>
        /// <param name="illustName">作成するイラストの名前</param>
        /// <param name="content">作成するイラストが表示する値</param>
        /// <param name="state">作成したイラストをキャンバスに配置する状態</param>
        public void createAndAddIllust(bool allowDropIllustInCanvas, string illustName,
            string content, IIllustState state)
        {
            try
            {
                // The flag decides between adding and removing. When it is false, the image named
                // illustName is taken off the canvas and out of the dictionary.
                if (allowDropIllustInCanvas)
                {
                    //// イラスト作成
                    //// =========================
                    Image newIllust = new Image();
                    newIllust.Name = illustName;
                    newIllust.Stretch = Stretch.Uniform;
                    // Every new image starts from the same default illustration file.
                    newIllust.Source = new BitmapImage(new Uri(FilePathDataBase.getIllustFileFilePath()));
                    //// =========================

                    //// マウスイベント追加
                    //// =========================
                    this.setIllustMouseEvents(newIllust);
                    // Source has to be set first, because the resize reads Source.Width and
                    // Source.Height.
                    this.forceReSizeIllust(newIllust);
                    //// =========================

                    //// キャンバスにイラストを追加
                    //// =========================
                    (this.View as IllustLayoutView).canvas1.Children.Add(newIllust);
                    // A duplicate name makes Dictionary.Add throw ArgumentException after the
                    // image is already on the canvas. The catch only logs this.
                    this.IllustLayoutInfo.IllustDictionary.Add(newIllust.Name, newIllust);
                    // The image is placed at (1, 1) before the state object is applied.
                    Canvas.SetLeft(newIllust, 1);
                    Canvas.SetTop(newIllust, 1);
                    //// =========================

                    state.setIllustState(newIllust);
                }
                else
                {
                    (this.View as IllustLayoutView).canvas1.Children.Remove(this.IllustLayoutInfo.IllustDictionary[illustName]);
                    // If the name is not registered, the indexer above throws before this line
                    // runs, and the catch logs it.
                    this.IllustLayoutInfo.IllustDictionary.Remove(illustName);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// キャンバスにラベルを作成して追加します。
        /// </summary>
        /// <param name="allowDropLabelInCanvas">キャンバスに投入可能か</param>
        /// <param name="labelName">作成するラベルの名前</param>
        /// <param name="content">作成するラベルが表示する値</param>
        /// <param name="state">作成したラベルをキャンバスに配置する状態</param>
        public void createAndAddLabel(bool allowDropLabelInCanvas, string labelName,
            string content, ILabelState state)
        {
            try
            {
                if (allowDropLabelInCanvas)
                {
                    //// ラベル作成
                    //// =========================
                    Label newLabel = new Label();
                    // The Name is the key used for dictionary lookups and in the XML NAME element.
                    newLabel.Name = labelName;
                    newLabel.Content = content;
                    newLabel.FontFamily = new FontFamily("ＭＳ Ｐ明朝");
                    // A new label starts in this family at size 14.
                    newLabel.FontSize = 14;
                    //// =========================

                    //// マウスイベント追加
                    //// =========================
                    this.setLabelMouseEvents(newLabel);
                    //// =========================

                    //// キャンバスにラベルを追加
                    //// =========================
                    (this.View as IllustLayoutView).canvas1.Children.Add(newLabel);
                    // A duplicate name throws ArgumentException after the label is already on the
                    // canvas, and the catch only logs it.
                    this.IllustLayoutInfo.LabelDictionary.Add(newLabel.Name, newLabel);
                    Canvas.SetLeft(newLabel, 1);
                    Canvas.SetTop(newLabel, 1);
                    //// =========================

                    state.setLabelState(newLabel);
                }
                else
                {
                    (this.View as IllustLayoutView).canvas1.Children.Remove(this.IllustLayoutInfo.LabelDictionary[labelName]);
                    // Reached only if the lookup above found the label.
                    this.IllustLayoutInfo.LabelDictionary.Remove(labelName);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 選択イラストを指定された倍率で拡大縮小します。
        /// </summary>
        /// <ratio name="ratio">拡大又は縮小する割合</ratio>
        public void multiplicationIllustSize(double ratio)
        {
            // With no selected illustration there is nothing to scale.
            if (this.IllustLayoutInfo.SelectedIllust == null) return;

            double width = this.IllustLayoutInfo.SelectedIllust.Width * ratio;
            double height = this.IllustLayoutInfo.SelectedIllust.Height * ratio;

            // Both scaled sides must exceed 30, or the size is left as it is. For example, 100×40
            // at ratio 0.5 would give 50×20; the height fails the test, so nothing changes.
            if (30 < width && 30 < height)
            {
                this.IllustLayoutInfo.SelectedIllust.Width *= ratio;
                this.IllustLayoutInfo.SelectedIllust.Height *= ratio;
            }
        }

        /// <summary>
        /// イラスト画像のサイズを元画像よりも必ず大きくならないようにを設定
        /// </summary>
        /// <param name="illust">サイズを設定するイラスト画像</param>
        public void forceReSizeIllust(Image illust)
        {
            if (illust == null) return;
            // The source is measured against a 390×580 box. For example, a 780×580 source gives
            // width ratio 2 and height ratio 1.
            double widthRatio = illust.Source.Width / 390;
            double heightRatio = illust.Source.Height / 580;

            // In that example the first branch applies: 780/2.1 ≈ 371.4 and 580/2.1 ≈ 276.2. The
            // extra 0.1 keeps the result a little inside the box, and equal ratios take this
            // branch.
            if (widthRatio >= heightRatio && widthRatio > 1)
            {
                illust.Width = illust.Source.Width / (widthRatio + 0.1);
                illust.Height = illust.Source.Height / (widthRatio + 0.1);
            }
            else if (heightRatio > widthRatio && heightRatio > 1)
            {
                illust.Width = illust.Source.Width / (heightRatio + 0.1);
                illust.Height = illust.Source.Height / (heightRatio + 0.1);
            }
            else
            {
                // A source that already fits within 390×580 keeps its own size.
                illust.Width = illust.Source.Width;
                illust.Height = illust.Source.Height;
            }
        }

        /// <summary>
        ///  年度選択コンボボックスを再設定します。
        /// </summary>
        public void resetYearSelectionComboBox()
        {
            try
            {
                // The subject runs with no observer, only to fill its "infoList" entry.
                GetYearInfoSubject subject = new GetYearInfoSubject();
                subject.doMyRole();

                // This direct cast throws InvalidCastException if the entry is not a
                // ContentModelList. The foreach also casts each element to YearInfoContentModel.
                ContentModelList infoList = (ContentModelList)subject.models["infoList"];

                List<string> list = new List<string>();

                foreach (YearInfoContentModel elem in infoList)
                {
                    list.Add(elem.Value);
                }

                (this.View as IllustLayoutView).comboBoxYearSelection.ItemsSource = list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 年度選択コンボボックスで選択状態が変更されたイベントです。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        public void onYearSelectionChanged(object sender)
        {
            try
            {
                // Nothing is loaded while the selection is cleared.
                if ((sender as Selector).SelectedItem == null) return;
                GetIllustLayoutInfoSubject subject = new GetIllustLayoutInfoSubject();
                ReflectUILayoutListViewAsIllustObserver observer = new ReflectUILayoutListViewAsIllustObserver();

                // The selected year text becomes the subject's query parameter.
                subject.yearParam = (sender as ComboBox).SelectedItem.ToString();

                // The observer receives the layouts loaded for that year when the subject runs.
                subject.addObserver(observer);
                subject.doMyRole();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// イラスト読み込みボタンがクリックされたイベントです。
        /// </summary>
        public void onClickedButtonIllustPath()
        {
            // The current directory is saved here and restored in finally, whatever the dialog or
            // the copy did to it.
            string currentDirectory = Directory.GetCurrentDirectory();

            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Only .jpg files are listed.
                ofd.Filter = "jpgファイル(*.jpg)|*.jpg";
                //ダイアログのタイトルを指定する
                ofd.Title = "jpg, gif, png 形式のファイルを選択してください。";
                ofd.FileName = "";

                // The dialog returns true only when the user confirms a file.
                if ((bool)ofd.ShowDialog())
                {
                    // If no illustration is selected, the chosen file is neither copied nor
                    // loaded.
                    if (IllustLayoutInfo.SelectedIllust == null) return;

                    //ファイルをコピーする
                    string sourcePath = ofd.FileName;
                    // The destination is the illustration folder plus the file's bare name, so
                    // picking a.jpg from any folder yields <illustration folder>\a.jpg.
                    string destinationPath = FilePathDataBase.getIllustDirectoryPath() + "\\" + ofd.SafeFileName;

                    // The copy is skipped when the file already sits at that path, compared
                    // without case. An existing file with the same name is overwritten.
                    if (!sourcePath.Equals(destinationPath, StringComparison.OrdinalIgnoreCase))
                        File.Copy(sourcePath, destinationPath, true);
                    // The image is loaded from the copy, not from the picked file.
                    IllustLayoutInfo.SelectedIllust.Source =
                        new BitmapImage(new Uri(destinationPath));

                    // The new source can have any size, so the display size is recomputed.
                    this.forceReSizeIllust(IllustLayoutInfo.SelectedIllust);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // Unlike most handlers here, a failure is also shown to the user.
                MessageBox.Show(e.Message);
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDirectory);
            }
        }

        /// <summary>
        /// 保存実行可否状態を確認します。
        /// </summary>
        /// <returns>実行可能状態である場合はtrueを返却、
        /// 不可能の状態である場合にはfalseを返却</returns>
        public bool canExecuteMethod()
        {
            // Saving needs both a year and a layout name; null and empty both count as missing.
            return !string.IsNullOrEmpty(this.IllustLayoutInfo.LayoutYear)
                && !string.IsNullOrEmpty(this.IllustLayoutInfo.LayoutName);
        }

        /// <summary>
        /// 保存実行を行います。
        /// </summary>
        public void executeMethod()
        {
            // A layout with no labels and no images is refused before any subject runs.
            if (this.IllustLayoutInfo.LabelDictionary.Count == 0
                && this.IllustLayoutInfo.IllustDictionary.Count == 0)
            {
                MessageBox.Show(new StringBuilder("")
                    .AppendLine("はがきレイアウトが空のため、登録できません。")
                    .AppendLine("ラベル、又はイラストを１つ以上作成してください。")
                    .ToString());

                return;
            }

            try
            {
                GetIllustLayoutInfoSubject subject = new GetIllustLayoutInfoSubject();
                UpdateIllustLayoutDataSourceObserver observer = new UpdateIllustLayoutDataSourceObserver();

                // The model is passed to the subject under its runtime type name.
                subject.models.Add(this.IllustLayoutInfo.GetType().Name, this.IllustLayoutInfo);

                // The observer must be attached before doMyRole so it receives the model to store.
                subject.addObserver(observer);
                subject.doMyRole();

                // メニュー画面に戻る
                MainMenuViewModel vm =
                    ViewModelManager.getInstance()["MainMenuViewModel"]
                    as MainMenuViewModel;
                // If the entry is not a MainMenuViewModel, the as cast gives null and this call
                // throws; the error is caught and shown.
                vm.onIllustLayoutMenuClicked();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Xml要素から復元し、入力画面に反映させます。
        /// </summary>
        /// <param name="layoutElement">対象のはがきレイアウトXml要素</param>
        public void deSerializeXElemAndBuildContents(XElement layoutElement)
        {
            try
            {
                // initView sets things up only on its first call, so an existing view is reused.
                this.initView();
                // All seven slot flags are cleared first, so any slot missing from the XML ends up
                // false.
                this.IllustLayoutInfo.Illust1 = false;
                this.IllustLayoutInfo.Illust2 = false;
                this.IllustLayoutInfo.Illust3 = false;
                this.IllustLayoutInfo.MultiLabel1 = false;
                this.IllustLayoutInfo.MultiLabel2 = false;
                this.IllustLayoutInfo.MultiLabel3 = false;
                this.IllustLayoutInfo.MultiLabel4 = false;

                // A null element leaves the view with every slot flag cleared.
                if (layoutElement == null) return;

                // Illustrations are restored before labels.
                foreach (XElement elem in layoutElement.Elements("ILLUST"))
                {
                    this.illustCreator(elem);
                }

                foreach (XElement elem in layoutElement.Elements("LBL"))
                {
                    this.labelCreator(elem);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Xml要素のイラスト情報を元にイラストを作成します。
        /// </summary>
        /// <param name="elem">イラスト情報が含まれるXml要素</param>
        protected void illustCreator(XElement elem)
        {
            try
            {
                // A missing NAME element throws NullReferenceException, which skips only this
                // element.
                string id = elem.Element("NAME").Value;
                // Only the names ILLUST1 to ILLUST3 set a flag; any other name is still looked up
                // below.
                if (id.Equals("ILLUST1"))
                {
                    this.IllustLayoutInfo.Illust1 = true;
                }
                else if (id.Equals("ILLUST2"))
                {
                    this.IllustLayoutInfo.Illust2 = true;
                }
                else if (id.Equals("ILLUST3"))
                {
                    this.IllustLayoutInfo.Illust3 = true;
                }

                // The image must already be registered under this name. Otherwise the lookup
                // throws, and the element is skipped even though its flag has been set.
                Image illust = this.IllustLayoutInfo.IllustDictionary[id];
                // double.Parse uses the current culture, so the stored numbers must be written in
                // that culture's format.
                Canvas.SetLeft(illust, double.Parse(
                    elem.Element("X").Value));
                Canvas.SetTop(illust, double.Parse(
                    elem.Element("Y").Value));
                illust.Width = double.Parse(
                    elem.Element("WIDTH").Value);
                illust.Height = double.Parse(
                    elem.Element("HEIGHT").Value);
                // IMG holds a file name relative to the illustration folder.
                illust.Source =
                    new BitmapImage(new Uri(FilePathDataBase.getIllustDirectoryPath()
                    + "\\" + elem.Element("IMG").Value));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Xml要素のラベル情報を元にラベルを作成します。
        /// </summary>
        /// <param name="elem">ラベル情報が含まれるXml要素</param>
        protected void labelCreator(XElement elem)
        {
            try
            {
                // A missing NAME element throws, and only this element is skipped.
                string id = elem.Element("NAME").Value;
                // Only the names LBL_MULTI1 to LBL_MULTI4 set a flag.
                if (id.Equals("LBL_MULTI1"))
                {
                    this.IllustLayoutInfo.MultiLabel1 = true;
                }
                else if (id.Equals("LBL_MULTI2"))
                {
                    this.IllustLayoutInfo.MultiLabel2 = true;
                }
                else if (id.Equals("LBL_MULTI3"))
                {
                    this.IllustLayoutInfo.MultiLabel3 = true;
                }
                else if (id.Equals("LBL_MULTI4"))
                {
                    this.IllustLayoutInfo.MultiLabel4 = true;
                }

                // The label must already be registered under this name, or the rest of this
                // element is skipped.
                Label label = this.IllustLayoutInfo.LabelDictionary[id];
                Canvas.SetLeft(label, double.Parse(
                    elem.Element("X").Value));
                Canvas.SetTop(label, double.Parse(
                    elem.Element("Y").Value));
                label.Width = double.Parse(
                    elem.Element("WIDTH").Value);
                label.Height = double.Parse(
                    elem.Element("HEIGHT").Value);
                label.FontSize = double.Parse(
                    elem.Element("F_SIZE").Value);
                label.FontFamily = new FontFamily(
                    elem.Element("F_FAMILY").Value);

                // Colours are matched by brush text, for example "#FF0000FF" for Brushes.Blue. A
                // value with no match leaves the current foreground in place.
                foreach (KeyValuePair<string, Brush> color in this.ColorDictionary)
                {
                    if (color.Value.ToString().Equals(
                            elem.Element("F_COLOR").Value))
                    {
                        label.Foreground = color.Value;
                        break;
                    }
                }

                // Content is set last, so a failure in any field above leaves the label's old
                // text.
                label.Content = elem.Element("VALUE").Value;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }

}
