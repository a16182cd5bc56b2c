/*
 * Drives the receiver layout editor, where named labels sit on a canvas and are moved, resized and
 * styled. initView builds the label dictionary and the font combo boxes once. createAndAddLabel
 * adds or removes labels and wires their mouse handlers, and those handlers share the drag and
 * resize flags and the grab offset. A pressed label becomes SelectedLabel, and the combo-box
 * handlers restyle it. deSerializeXElemAndBuildContents clears the model's flags and applies each
 * saved LBL element to a label found by name. executeMethod refuses an empty layout, otherwise
 * saves through an observer and returns to the main menu.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

using Galdelin.Framework.ViewModels;
using Galdelin.Framework.Commands;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.InnerCanvasStateModels;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.Views;

using nsDrawing = System.Drawing;
using Microsoft.Win32;

namespace Galdelin.Nengajou.ViewModels
{
    public class ReseiverLayoutViewModel : AViewModel
    {
        private ReseiverLayoutInfoContentModel ReseiverLayoutInfo_;

        /// <summary>
        /// Maps each color name shown in the color combo box to its brush. It is filled only in
        /// initFontColorComboBox, and both setting a color and reading one from XML look colors up
        /// here.
        /// </summary>
        protected Dictionary<string,Brush> ColorDictionary;
        /// <summary>
        /// The pointer's offset inside the label at press time. Subtracting it while dragging keeps
        /// the label under the same grab point.
        /// </summary>
        private Point objectDefaultPosition_;


        public double CanvasWidth {
            get {
                return (View as ReseiverLayoutView).canvas1.Width;
            }
        }
        public double CanvasHeight {
            get {
                return (View as ReseiverLayoutView).canvas1.Height;
            }
        }
        
        
        public ReseiverLayoutInfoContentModel ReseiverLayoutInfo {
            get {
                return ReseiverLayoutInfo_;
            }
            set {
                ReseiverLayoutInfo_ = value;
            }
        }

        /// <summary>
        /// At most one of these two flags is set by a press, depending on where it hits, and a
        /// release clears both.
        /// </summary>
        private bool allowDrug_ = false;
        private bool allowReSize_ = false;

        public ReseiverLayoutViewModel() {
            this.ReseiverLayoutInfo = ContentModelFactory.createReseiverLayoutContentModel();
            this.ReseiverLayoutInfo.canExeDelegate_ = this.canExecuteMethod;
            this.ReseiverLayoutInfo.exeDelegate_ = this.executeMethod;
        }

        /// <summary>
        /// A null LabelDictionary marks the first call. Later calls keep the existing labels and
        /// combo-box contents.
        /// </summary>
        public void initView() {
            if (ReseiverLayoutInfo.LabelDictionary == null) {
                ReseiverLayoutInfo.LabelDictionary = new Dictionary<string, Label>();
                
                this.initFontSizeComboBox();
                this.initFontFamilyComboBox();
                this.initFontColorComboBox();
            }
        }

        protected void initFontSizeComboBox() {
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Clear();
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(8);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(10);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(12);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(14);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(16);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(18);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(20);
            (this.View as ReseiverLayoutView).comboBoxFontSize.Items.Add(24);
        }

        protected void initFontFamilyComboBox() {
            try {
                GetFontFamilyInfoSubject sub = new GetFontFamilyInfoSubject();
                sub.doMyRole();

                (this.View as ReseiverLayoutView).comboBoxFontFamily.Items.Clear();
                foreach (FontFamilyInfoContentModel m in sub.models["infoList"] as List<IContentModel>) {
                    (this.View as ReseiverLayoutView).comboBoxFontFamily.Items.Add(m.FontFamilyName);
                }
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

        protected void initFontColorComboBox() {
            try {
                ColorDictionary = new Dictionary<string, Brush>();
                ColorDictionary.Add("黒色", Brushes.Black);
                ColorDictionary.Add("あお色", Brushes.Blue);
                ColorDictionary.Add("みどり色", Brushes.Green);
                ColorDictionary.Add("赤色", Brushes.Red);
                ColorDictionary.Add("黄色", Brushes.Yellow);

                (this.View as ReseiverLayoutView).comboBoxFontColor.Items.Clear();
                foreach (KeyValuePair<string, Brush> p in ColorDictionary) {
                    (this.View as ReseiverLayoutView).comboBoxFontColor.Items.Add(p.Key);
                }
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Copies the control's font, size and color into the three combo boxes. A fractional size
        /// such as 10.5 fails int.Parse, and the exception is caught and logged. Colors are matched
        /// by the brush's string form (Brushes.Black is "#FF000000"). A color not in
        /// ColorDictionary leaves the color selection unchanged.
        /// </summary>
        protected void setPropertiesInInputView(Control control) {
        	try {
        		if (control == null) return;

        		(this.View as ReseiverLayoutView).comboBoxFontFamily.SelectedItem = control.FontFamily.ToString();
                (this.View as ReseiverLayoutView).comboBoxFontSize.SelectedItem = int.Parse(control.FontSize.ToString());
                foreach (KeyValuePair<string, Brush> p in ColorDictionary) {
                    if (control.Foreground.ToString().Equals(p.Value.ToString())) {
                        (this.View as ReseiverLayoutView).comboBoxFontColor.SelectedItem = p.Key;
                        break;
                    }
                }
        	} catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// The combo items are integers, so their text parses directly ("14" gives 14.0). Nothing
        /// changes when no label is selected.
        /// </summary>
        public void onFontSizeComboBoxSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (ReseiverLayoutInfo.SelectedLabel != null && (sender as System.Windows.Controls.Primitives.Selector).SelectedItem != null) {
                ReseiverLayoutInfo.SelectedLabel.FontSize = double.Parse((sender as System.Windows.Controls.Primitives.Selector).SelectedItem.ToString());
            }
        }

        /// <summary>
        /// The font list is rebuilt on every open, and clearing the items also drops the current
        /// selection.
        /// </summary>
        public void onFontFamilyComboBoxOpened(object sender, EventArgs e) {
            try {
                GetFontFamilyInfoSubject sub = new GetFontFamilyInfoSubject();
                sub.doMyRole();

                (this.View as ReseiverLayoutView).comboBoxFontFamily.Items.Clear();
                foreach (FontFamilyInfoContentModel m in sub.models["infoList"] as List<IContentModel>) {
                    (this.View as ReseiverLayoutView).comboBoxFontFamily.Items.Add(m.FontFamilyName);
                }
            } catch (Exception ee) {
                //エラー時はログ出力
                Console.WriteLine(ee.ToString());
            }
        }

        public void onFontFamilyComboBoxSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (ReseiverLayoutInfo.SelectedLabel != null && (sender as System.Windows.Controls.Primitives.Selector).SelectedItem != null) {
                ReseiverLayoutInfo.SelectedLabel.FontFamily = new FontFamily((sender as System.Windows.Controls.Primitives.Selector).SelectedItem.ToString());
            }
        }

        /// <summary>
        /// The key comes from an item that was itself filled from ColorDictionary's keys, so the
        /// lookup matches.
        /// </summary>
        public void onFontColorComboBoxSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (ReseiverLayoutInfo.SelectedLabel != null && (sender as System.Windows.Controls.Primitives.Selector).SelectedItem != null) {
                ReseiverLayoutInfo.SelectedLabel.Foreground = ColorDictionary[(sender as System.Windows.Controls.Primitives.Selector).SelectedItem.ToString()];
            }
        }



        /// <summary>
        /// Attaches press, move and release handlers that together select, drag or resize one
        /// label. Capturing the mouse on press keeps move and release events coming even when the
        /// pointer leaves the label.
        /// </summary>
        protected void setLabelMouseEvents(Label label) {
            label.PreviewMouseDown += 
                (object obj, MouseButtonEventArgs ev) => {
                    try {
                        if (label != null) {
                            Point p = Mouse.GetPosition((this.View as ReseiverLayoutView).canvas1);
                            objectDefaultPosition_ = ev.GetPosition(label);

                            // A press within the bottom band, from 10 above the bottom edge to 1
                            // below it, starts a resize, and any other press starts a drag. With
                            // top 50 and height 40, y between 80 and 91 resizes, while y = 60
                            // drags.
                            if (Canvas.GetTop(label) + label.Height - 10 < p.Y && p.Y < Canvas.GetTop(label) + label.Height + 1) {
                                this.allowReSize_ = true;
                            } else {
                                this.allowDrug_ = true;
                            }
                            label.CaptureMouse();

                            // SelectedLabel is set before the combo boxes are synced, so their
                            // selection-changed handlers write the label's own values back to it.
                            ReseiverLayoutInfo.SelectedLabel = ReseiverLayoutInfo.LabelDictionary[label.Name];
                            this.setPropertiesInInputView(obj as Control);
                        }
                    } catch (Exception e) {
                        //エラー時はログ出力
                        Console.WriteLine(e.ToString());
                    }
                };

            label.PreviewMouseMove += 
                (object obj, MouseEventArgs ev) => {
                    try {
                        if (this.allowDrug_) {
                            Point p = Mouse.GetPosition((this.View as ReseiverLayoutView).canvas1);
                            Label movedLabel = obj as Label;
                            double L, T;

                            // The new left edge is clamped to [3, CanvasWidth - width - 3]. With a
                            // 400-wide canvas, a 100-wide label, an offset of 20 and p.X = 390,
                            // the raw 370 overflows, so L = 297. The top edge below is clamped the
                            // same way against the height.
                            if (p.X - this.objectDefaultPosition_.X < 3) {
                                L = 3;
                            } else if (p.X - this.objectDefaultPosition_.X + movedLabel.Width + 3 > this.CanvasWidth) {
                                L = this.CanvasWidth - movedLabel.Width - 3;
                            } else {
                                L = p.X - this.objectDefaultPosition_.X;
                            }
                            if (p.Y - this.objectDefaultPosition_.Y < 3) {
                                T = 3;
                            } else if (p.Y - this.objectDefaultPosition_.Y + movedLabel.Height + 3 > this.CanvasHeight) {
                                T = this.CanvasHeight - movedLabel.Height - 3;
                            } else {
                                T = p.Y - this.objectDefaultPosition_.Y;
                            }

                            Canvas.SetLeft(movedLabel, L);
                            Canvas.SetTop(movedLabel, T);
                        } else if (this.allowReSize_) {
                            Point p = Mouse.GetPosition((this.View as ReseiverLayoutView).canvas1);
                            Label movedLabel = obj as Label;

                            // The label is resized only while the pointer is more than 30 below
                            // its top and more than 3 above the canvas bottom. The new height is
                            // p.Y - top - 3, so top 50 with p.Y 120 gives a height of 67.
                            if (Canvas.GetTop(movedLabel) + 30 < p.Y && p.Y + 3 < this.CanvasHeight) {
                                movedLabel.Height = p.Y - Canvas.GetTop(movedLabel) - 3;
                            }
                        }
                    } catch (Exception e) {
                        //エラー時はログ出力
                        Console.WriteLine(e.ToString());
                    }
                };

            label.PreviewMouseUp += 
                (object obj, MouseButtonEventArgs ev) => {
                    Label movedLabel = obj as Label;

                    try {
                        //allowフラグを初期化する
                        this.allowDrug_ = false;
                        this.allowReSize_ = false;
                        //ラベルを選択する処理
                        ReseiverLayoutInfo.SelectedLabel = movedLabel;
                    } catch (Exception e) {
                        //エラー時はログ出力
                        Console.WriteLine(e.ToString());
                    } finally {
                        // The finally block clears the background and releases the capture even if
                        // resetting the flags throws, so the label never stays captured.
                        movedLabel.Background = null;
                        movedLabel.ReleaseMouseCapture();
                    }
                };
        }

        /// <summary>
        /// A true value for allowAddCanvas creates a label at (1,1) and registers it under its
        /// name. A false value removes the label of that name from both the canvas and the
        /// dictionary. Removing an unknown name throws KeyNotFoundException, which is logged. The
        /// mouse handlers and labelCreator find labels by this dictionary key.
        /// </summary>
        public void createAndAddLabel(bool allowAddCanvas, string labelName, string content, ILabelState state) {
            try {
                if (allowAddCanvas) {
                    Label label = new Label();
                    label.Name = labelName;
                    label.Content = content;
                    label.FontFamily = new FontFamily("ＭＳ Ｐ明朝");
                    label.FontSize = 14;

                    // Handlers are attached before the label is shown, so it responds from its
                    // first press.
                    this.setLabelMouseEvents(label);

                    (this.View as ReseiverLayoutView).canvas1.Children.Add(label);
                    ReseiverLayoutInfo.LabelDictionary.Add(label.Name, label);

                    Canvas.SetLeft(label, 1);
                    Canvas.SetTop(label, 1);

                    // The state object runs last, so it can override the defaults set above.
                    state.setLabelState(label);

                } else {
                    (this.View as ReseiverLayoutView).canvas1.Children.Remove((ReseiverLayoutInfo.LabelDictionary[labelName]));
                    ReseiverLayoutInfo.LabelDictionary.Remove(labelName);
                }
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

        public bool canExecuteMethod() {
            return !string.IsNullOrEmpty(ReseiverLayoutInfo.LayoutName);
        }

        /// <summary>
        /// Saving with an empty dictionary shows a message that the layout is empty and at least
        /// one label is needed, then returns without saving.
        /// </summary>
        public void executeMethod() {
            try {
                if (ReseiverLayoutInfo.LabelDictionary.Count == 0) {
                    MessageBox.Show(new StringBuilder("").AppendLine("はがきレイアウトが空のため、登録できません。").AppendLine("ラベルを１つ以上作成してください。").ToString());
                    return;
                }

                //ObserverPatternによる処理
                GetReseiverLayoutInfoSubject subject = new GetReseiverLayoutInfoSubject();
                UpdateReseiverLayoutDataSourceObserver observer = new UpdateReseiverLayoutDataSourceObserver();

                subject.models.Add(this.ReseiverLayoutInfo.GetType().Name, this.ReseiverLayoutInfo);
                // The observer is registered before doMyRole because doMyRole notifies it after
                // loading the layout file.
                subject.addObserver(observer);
                subject.doMyRole();

                //MainMenuViewに戻る処理
                MainMenuViewModel mvm = ViewModelManager.getInstance()["MainMenuViewModel"] as MainMenuViewModel;
                mvm.onReseiverLayoutMenuClicked();
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
                // Unlike the other handlers, a save failure is also shown to the user.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// initView runs first, so LabelDictionary and ColorDictionary exist before any label is
        /// read. All flags are then cleared, so a null element leaves every flag false and no label
        /// changed.
        /// </summary>
        public void deSerializeXElemAndBuildContents(XElement layoutElement) {
            try {
                this.initView();

                //extern変数の初期化
                ReseiverLayoutInfo.ReseiverPNo = false;
                ReseiverLayoutInfo.ReseiverAddress1 = false;
                ReseiverLayoutInfo.ReseiverAddress2 = false;
                ReseiverLayoutInfo.ReseiverAddress3 = false;
                ReseiverLayoutInfo.ReseiverName1 = false;
                ReseiverLayoutInfo.ReseiverName2 = false;
                ReseiverLayoutInfo.ReseiverName3 = false;
                ReseiverLayoutInfo.ReseiverName4 = false;
                ReseiverLayoutInfo.ReseiverNamePostFix1 = false;
                ReseiverLayoutInfo.ReseiverNamePostFix2 = false;
                ReseiverLayoutInfo.ReseiverNamePostFix3 = false;
                ReseiverLayoutInfo.ReseiverNamePostFix4 = false;
                ReseiverLayoutInfo.SenderPNo = false;
                ReseiverLayoutInfo.SenderAddress1 = false;
                ReseiverLayoutInfo.SenderAddress2 = false;
                ReseiverLayoutInfo.SenderAddress3 = false;
                ReseiverLayoutInfo.SenderName1 = false;
                ReseiverLayoutInfo.SenderName2 = false;
                ReseiverLayoutInfo.SenderName3 = false;
                ReseiverLayoutInfo.SenderName4 = false;
                ReseiverLayoutInfo.SenderTel = false;

                //各データオブジェクトの生成
                if (layoutElement == null) return;
                foreach (XElement e in layoutElement.Elements("LBL")) {
                    this.labelCreator(e);
                }
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }
        
        /// <summary>
        /// Sets the model flag that matches the element's NAME, then applies position, size, font
        /// and color to the label of that name. A label missing from LabelDictionary throws
        /// KeyNotFoundException, and a missing child element throws NullReferenceException. Both
        /// are logged, that element is skipped from that point, and values already applied stay.
        /// </summary>
        protected void labelCreator(XElement elem) {
            try {
                //その名前のラベルを検索
                string n = elem.Element("NAME").Value;
                Label l;
                // Seven receiver names share the single ReseiverPNo flag, which is set only when a
                // label with that name is not already present. The sender group below works the
                // same way with SenderPNo.
                if (n.Equals("LBL_R_PRIM1") || n.Equals("LBL_R_PRIM2") || n.Equals("LBL_R_PRIM3") || n.Equals("LBL_R_SECO1") ||
                     n.Equals("LBL_R_SECO2") || n.Equals("LBL_R_SECO3") || n.Equals("LBL_R_SECO4")) {
                    if (!ReseiverLayoutInfo.LabelDictionary.TryGetValue(n, out l)) {
                        ReseiverLayoutInfo.ReseiverPNo = true;

                    }
                } else if (n.Equals("LBL_R_ADDR1")) {
                    ReseiverLayoutInfo.ReseiverAddress1 = true;
                } else if (n.Equals("LBL_R_ADDR2")) {
                    ReseiverLayoutInfo.ReseiverAddress2 = true;
                } else if (n.Equals("LBL_R_ADDR3")) {
                    ReseiverLayoutInfo.ReseiverAddress3 = true;
                } else if (n.Equals("LBL_R_NAME1")) {
                    ReseiverLayoutInfo.ReseiverName1 = true;
                } else if (n.Equals("LBL_R_NAME2")) {
                    ReseiverLayoutInfo.ReseiverName2 = true;
                } else if (n.Equals("LBL_R_NAME3")) {
                    ReseiverLayoutInfo.ReseiverName3 = true;
                } else if (n.Equals("LBL_R_NAME4")) {
                    ReseiverLayoutInfo.ReseiverName4 = true;
                } else if (n.Equals("LBL_R_NPF1")) {
                    ReseiverLayoutInfo.ReseiverNamePostFix1 = true;
                } else if (n.Equals("LBL_R_NPF2")) {
                    ReseiverLayoutInfo.ReseiverNamePostFix2 = true;
                } else if (n.Equals("LBL_R_NPF3")) {
                    ReseiverLayoutInfo.ReseiverNamePostFix3 = true;
                } else if (n.Equals("LBL_R_NPF4")) {
                    ReseiverLayoutInfo.ReseiverNamePostFix4 = true;
                } else if (n.Equals("LBL_S_PRIM1") || n.Equals("LBL_S_PRIM2") || n.Equals("LBL_S_PRIM3") || n.Equals("LBL_S_SECO1") ||
                     n.Equals("LBL_S_SECO2") || n.Equals("LBL_S_SECO3") || n.Equals("LBL_S_SECO4")) {
                    if (!ReseiverLayoutInfo.LabelDictionary.TryGetValue(n, out l)) {
                        ReseiverLayoutInfo.SenderPNo = true;
                    }
                } else if (n.Equals("LBL_S_ADDR1")) {
                    ReseiverLayoutInfo.SenderAddress1 = true;
                } else if (n.Equals("LBL_S_ADDR2")) {
                    ReseiverLayoutInfo.SenderAddress2 = true;
                } else if (n.Equals("LBL_S_ADDR3")) {
                    ReseiverLayoutInfo.SenderAddress3 = true;
                } else if (n.Equals("LBL_S_NAME1")) {
                    ReseiverLayoutInfo.SenderName1 = true;
                } else if (n.Equals("LBL_S_NAME2")) {
                    ReseiverLayoutInfo.SenderName2 = true;
                } else if (n.Equals("LBL_S_NAME3")) {
                    ReseiverLayoutInfo.SenderName3 = true;
                } else if (n.Equals("LBL_S_NAME4")) {
                    ReseiverLayoutInfo.SenderName4 = true;
                } else if (n.Equals("LBL_S_TEL")) {
                    ReseiverLayoutInfo.SenderTel = true;
                } 


                //ラベルのパラメーターを上書きする処理
                Label lbl = ReseiverLayoutInfo.LabelDictionary[n];
                Canvas.SetLeft(lbl, double.Parse(elem.Element("X").Value));
                Canvas.SetTop(lbl, double.Parse(elem.Element("Y").Value));
                lbl.Width = double.Parse(elem.Element("WIDTH").Value);
                lbl.Height = double.Parse(elem.Element("HEIGHT").Value);
                lbl.FontSize = double.Parse(elem.Element("F_SIZE").Value);
                lbl.FontFamily = new FontFamily(elem.Element("F_FAMILY").Value);
                // F_COLOR is compared with each brush's string form. A value with no match leaves
                // the label's current foreground.
                foreach(KeyValuePair<string,Brush> p in ColorDictionary){
                    if(p.Value.ToString().Equals(elem.Element("F_COLOR").Value)){
                    	lbl.Foreground = p.Value;
                    	break;
                    }
                }

            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

    }
}
