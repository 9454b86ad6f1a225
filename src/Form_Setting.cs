/*
 * Lets the user choose a clock skin and hands the choice back to the parent clock form. Load
 * restores the saved window position, sizes the preview box, shows the current selection and fills
 * the list from the description file in _model_dir. Clicking an item changes _model_id and the
 * preview, and the folder button reloads everything from another folder. OK copies the folder and
 * id to the parent and redraws it; any close clears the parent's reference to this form and saves
 * the position. The resize handlers grow or shrink the list panel by the change in the form's
 * height.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using TableClock.model;

namespace TableClock
{
    public partial class Form_Setting : Form
    {
        /// <summary>
        /// 親フォーム
        /// </summary>
        public Form_TableClock _form_parent;
        /// <summary>
        /// 読込み中のスキン格納ディレクトリ
        /// </summary>
        public string _model_dir;
        /// <summary>
        /// 選択中のスキン画像のID
        /// </summary>
        public string _model_id;

        /// <summary>
        /// スキン画像に関する情報
        /// </summary>
        private TableClockModels _model_clocks;

        /// <summary>
        /// リサイズ開始時のフォームサイズ
        /// </summary>
        private Size _form_size_org;
        /// <summary>
        /// リサイズ開始時の一覧のサイズ
        /// </summary>
        private Size _list_size_org;
        /// <summary>
        /// 一覧の最小サイズ
        /// </summary>
        private Size _list_size_minimum;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_Setting()
        {
            // The constructor only builds the controls, so the caller must set _form_parent,
            // _model_dir and _model_id before the form loads: Load reads the last two, and
            // FormClosed writes through _form_parent.
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時。
        /// 読み込める情報を読み込む。
        /// </summary>
        private void Form_Setting_Load(object sender, EventArgs e)
        {
            // 設定ファイルから位置を読んでセットする
            Location = new Point(
                TableClock.Properties.Settings.Default.st_loc_x,
                TableClock.Properties.Settings.Default.st_loc_y
                );

            // 初期動作
            initialize();

            // スキン情報表示
            display_skin_info();
        }

        /// <summary>
        /// 初期動作。
        /// </summary>
        private void initialize()
        {
            // The preview box is resized to the same square edge used for the list thumbnails, so
            // the preview matches the list images.
            pictureBox_skin.Size = new Size(constants.model_thumbnail_size, constants.model_thumbnail_size);
        }

        /// <summary>
        /// 画像情報表示
        /// </summary>
        private void display_skin_info()
        {
            // ピクチャーボックスに選択中の画像を読み込む
            set_picturebox_skin();

            // 格納しているディレクトリをテキストボックスへ表示する
            textBox_model_dir.Text = _model_dir;
            // 選択可能な画像のリストを表示する
            display_skin_list();
        }
        /// <summary>
        /// 選択可能なスキンモデルを表示する。
        /// </summary>
        private void display_skin_list()
        {
            // 指定ディレクトリに格納しているスキン画像を表示する
            string skin_xml = _model_dir + constants._model_xml_file;

            // スキン情報を読み込む
            _model_clocks = handle.read_model_xml(skin_xml);
            // A null result means the description file could not be read, and the list is then
            // emptied so no item of the previous folder can be clicked.
            if (_model_clocks != null)
            {
                // リストビューに描写する
                set_skinImage();
            }
            else
            {
                // スキン設定ファイルがない。
                listView_skin.Clear();
                // The message names the description file the code looked for, which is the folder
                // path with constants._model_xml_file appended.
                MessageBox.Show(
                    "スキン用のファイル[" + constants._model_xml_file + "]がありません。" +
                    "\nスキン画像を格納しているディレクトリを指定してください。",
                    "スキン画像読込み",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 選択されているスキン画像を、
        /// ピクチャーボックスに描写する。
        /// </summary>
        private void set_picturebox_skin()
        {
            // デフォルトモデル
            string pathbuf = "Resources/thumbnail_tableclock14.png";

            // An id of "-1" means no skin is chosen, and the bundled default thumbnail is kept.
            if (!_model_id.Equals("-1"))
            {
                // 選択ありと認識して、読み込む
                TableClockModel model =
                    handle.get_model_clock(_model_dir + constants._model_xml_file,
                    _model_id);
                // If the description file has no entry for this id, the default thumbnail set
                // above is kept.
                if (model!=null)
                {
                    // Thumbnail names in the description file are relative to the skin folder, so
                    // the folder and a separator are put in front.
                    pathbuf = _model_dir + Path.DirectorySeparatorChar + model.thumbnail;
                }
            }

            // ファイルから読み込んでセット
            pictureBox_skin.ImageLocation = pathbuf;
        }

        /// <summary>
        /// 指定ディレクトリにあるスキン画像を、
        /// スキン設定ファイルのリストと照合して取り出し、
        /// リストビューへ設定する。
        /// </summary>
        private void set_skinImage()
        {
            // 要素を全てクリアする
            listView_skin.Clear();
            // 画像リストもクリアする
            imageList_skin.Images.Clear();

            // 画像サイズを固定する
            imageList_skin.ImageSize = 
                new Size(constants.model_thumbnail_size,
                constants.model_thumbnail_size);

            // 画像リストをリストビューに紐づける
            listView_skin.LargeImageList = imageList_skin;

            // 何番目の画像かを記録する
            int cnt = 0;
            // 指定ディレクトリにあるスキン画像を操作する
            foreach (TableClockModel clock in _model_clocks.Clocks)
            {
                // 画像ファイルからイメージを作成
                Image img = Image.FromFile(_model_dir + Path.DirectorySeparatorChar + clock.thumbnail);

                // 画像リストに追加
                imageList_skin.Images.Add(img);

                // リストビューに表示
                // 画像を指定する場合は、指定しないと何も表示されない
                listView_skin.Items.Add(clock.name, cnt);
                // Images and items are added in the same order as Clocks, so item index, image
                // index and Clocks index all match; the click handler depends on this.
                // Image.FromFile throws if a thumbnail file is missing or unreadable, which stops
                // the fill part way.
                cnt++;
            }
        }

        /// <summary>
        /// 「...」スキンフォルダ指定ボタンを押した。
        /// フォルダの一覧を表示してもらい、
        /// 格納フォルダを指定する。
        /// </summary>
        private void button_model_dir_Click(object sender, EventArgs e)
        {
            // 説明
            folderBrowserDialog_model_dir.Description = "スキン保存フォルダを指定してください。";
            // ルートフォルダ
            folderBrowserDialog_model_dir.RootFolder = Environment.SpecialFolder.Desktop;
            // 既定のフォルダ
            folderBrowserDialog_model_dir.SelectedPath = _model_dir;
            // 新しいフォルダを作るボタンは表示しない
            folderBrowserDialog_model_dir.ShowNewFolderButton = false;

            // スキン画像格納フォルダをテキストボックスに表示しておく
            textBox_model_dir.Text = _model_dir;

            // フォルダ選択画面を表示
            if (folderBrowserDialog_model_dir.ShowDialog(this)==DialogResult.OK)
            {
                // OKを押したので新しいディレクトリを作業パスにセットする
                _model_dir = folderBrowserDialog_model_dir.SelectedPath;

                // スキン格納フォルダをテキストボックスに表示しておく
                textBox_model_dir.Text = _model_dir;

                // スキン情報を再取得して再表示する
                display_skin_info();
            }
        }
        /// <summary>
        /// スキン選択画面を閉じる。
        /// </summary>
        private void Form_Setting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 親フォーム側からの参照を終わりにする
            _form_parent._form_setting = null;

            // 画面の位置を保存する
            TableClock.Properties.Settings.Default.st_loc_x = Location.X;
            // The position is stored before Save so that the next Load opens the form where it was
            // closed.
            TableClock.Properties.Settings.Default.st_loc_y = Location.Y;

            // Save writes the user settings to disk; without it the new position would be lost
            // when the program exits.
            TableClock.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// リストをクリックして選択した時の動作。
        /// </summary>
        private void listView_skin_MouseClick(object sender, MouseEventArgs e)
        {
            // 選択されているものがない時は、なにもしない
            if (listView_skin.SelectedItems.Count < 1)
            {
                // A click on empty space can leave nothing selected, and indexing SelectedItems[0]
                // would then throw.
                return;
            }

            // スキン画像一覧で、選択された項目を取得する
            TableClockModel clock = _model_clocks.Clocks[listView_skin.SelectedItems[0].Index];

            // 選択されている物のIDを保持する
            _model_id = clock.id;

            // サムネイルを取得し、選択した時に表示する
            string thumbnailPath = _model_dir + Path.DirectorySeparatorChar + clock.thumbnail;
            // Only the preview and _model_id change here; the parent sees the choice only if OK is
            // pressed.
            pictureBox_skin.ImageLocation = thumbnailPath;
        }

        /// <summary>
        /// 「OK」ボタンを押した時の動作。
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // 親フォームへ選択した内容を送る
            _form_parent._model_dir = _model_dir;
            // Both fields are set before redraw so that the parent draws with the new folder and
            // skin.
            _form_parent._model_id = _model_id;

            // After redraw, Close raises FormClosed, which clears the parent's reference to this
            // form and saves the position.
            _form_parent.redraw();

            Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンを押した時の動作。
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel sends nothing to the parent, so any folder or skin picked in this form is
            // dropped, but the position is still saved by FormClosed.
            Close();
        }

        /// <summary>
        /// 拡大縮小リサイズ開始。
        /// この時に情報を読み込んで、サイズ変更中の高さを
        /// 算出できるように値を準備しておく。
        /// </summary>
        private void Form_Setting_ResizeBegin(object sender, EventArgs e)
        {
            // リサイズ開始時、
            // サイズを取得して描写調整用に保持しておく
            _form_size_org = this.Size;

            // リストビュースペースにどの程度容量があるのかを
            // 算出するために、周辺状況を量っておく
            _list_size_org = panel_listview.Size;
            // These three sizes are the base for every later resize_skin_list call during the
            // drag. For a size change with no ResizeBegin before it, the values left by the last
            // drag, or empty sizes if there was none, are used.
            _list_size_minimum = panel_listview.MinimumSize;

        }
        /// <summary>
        /// リサイズ中。
        /// 高さの調整を行う。
        /// </summary>
        private void Form_Setting_Resize(object sender, EventArgs e)
        {
            // Resize fires many times during a drag, so the panel follows the mouse.
            resize_skin_list();
        }
        /// <summary>
        /// サイズ変更終了。
        /// 最終調整。
        /// </summary>
        private void Form_Setting_ResizeEnd(object sender, EventArgs e)
        {
            // A final pass after the drag sets the panel height from the final form size.
            resize_skin_list();
        }

        /// <summary>
        /// リストビュー部分(列)のリサイズ中調整を行う。
        /// </summary>
        private void resize_skin_list()
        {
            // 高さの変化量を求める
            int diff = Size.Height - _form_size_org.Height;

            // それに合わせてスクロール部分(パネル)の高さを作る
            int buf = _list_size_org.Height + diff;
            // Example: at the start of a drag the form is 489 high and the panel 320. Dragging to
            // 539 gives diff 50 and buf 370. Shrinking to 400 gives diff −89 and buf 231, which is
            // below the 320 minimum, so buf becomes 320.
            if (buf < _list_size_minimum.Height)
            {
                // 戻りすぎ抑止
                buf = _list_size_minimum.Height;
            }

            // スクロール部分の高さを変える
            Size s_buf = panel_listview.Size;
            // Size is a struct, so the copy is changed and then assigned back; changing
            // panel_listview.Size.Height directly does not compile.
            s_buf.Height = buf;
            // The width is left as it was, and the list view inside follows the new height because
            // it is docked to fill the panel.
            panel_listview.Size = s_buf;
        }
    }
}
