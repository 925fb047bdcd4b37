/*
 * A WPF main window hands four of its text boxes, wrapped in a Status object, to a Main object
 * when the window is built, and calls Finish on that object when the window closes. Status fills
 * each box with the text it is given, prefixed by the current second of the minute. The fourth box
 * is written through the box's dispatcher; the other three are written directly.
 */
namespace WpfApplication1 {
    using Sensor;
    using System;
    using sensor;
using System.Windows.Controls;
using System.Windows;

/// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow :  
                                                System.Windows.Window 
                                                {
        
        /// <summary>
        /// Created once in the constructor and used again only when the window has closed.
        /// </summary>
        private Main main;
        
        /// <summary>
        /// MainWindow
        /// </summary>
        public MainWindow() {
            // Must come first, because it loads the XAML that sets textBox1 to textBox4, which the
            // next lines use.
            this.InitializeComponent();
            // テキストボックスの折り返しを有効にする
            this.textBox1.TextWrapping = TextWrapping.Wrap;
            this.textBox2.TextWrapping = TextWrapping.Wrap;
            this.textBox3.TextWrapping = TextWrapping.Wrap;
            this.textBox4.TextWrapping = TextWrapping.Wrap;
            // 表示ステータスオブジェクトを生成
            sensor.IStatus status = new Status(this.textBox1, this.textBox2, this.textBox3, this.textBox4);
            // メイン処理
            main = new Main(status);
        }
        
        /// <summary>
        /// Calls Finish on the Main object built in the constructor once the window has closed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {
            main.Finish();
        }    
    }
}

namespace WpfApplication1{
    using System;
    using System.Windows.Controls;
    /// <summary>
    /// Keeps the four boxes in the order the constructor receives them, and each SetStatusN writes
    /// only to box N.
    /// </summary>
    public class Status : sensor.IStatus {
        #region メンバ変数
        private TextBox m_status_box1;
        private TextBox m_status_box2;
        private TextBox m_status_box3;
        private TextBox m_status_box4;
        #endregion

        #region コンストラクタ
        public Status(
            TextBox status_box1, TextBox status_box2,
            TextBox status_box3, TextBox status_box4)
        {
            this.m_status_box1 = status_box1;
            this.m_status_box2 = status_box2;
            this.m_status_box3 = status_box3;
            this.m_status_box4 = status_box4;
        } // Status()
        #endregion

        #region デリゲート処理
        /// <summary>
        /// ステータス表示デリゲート処理
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus1(string status) {
            // Text is set directly, so the caller must be on the box's UI thread. The prefix is
            // DateTime.Now.Second, from 0 to 59, so "ok" at 12:00:07 shows "7:ok".
            this.m_status_box1.Text = DateTime.Now.Second + ":" + status;
        } // SetStatus1()

        /// <summary>
        /// ステータス表示デリゲート処理
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus2(string status) {
            this.m_status_box2.Text = DateTime.Now.Second + ":" + status;
        } // SetStatus2()

        /// <summary>
        /// ステータス表示デリゲート処理
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus3(string status) {
            this.m_status_box3.Text = DateTime.Now.Second + ":" + status;
        } // SetStatus3()

        /// <summary>
        /// ステータス表示デリゲート処理
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus4(string status) {
            // Invoke runs the update on the box's UI thread and blocks the caller until it
            // finishes, so this method can be called from another thread.
            this.m_status_box4.Dispatcher.Invoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new Action(delegate() {
                    this.m_status_box4.Text = DateTime.Now.Second + ":" + status;
            }));
        } // SetStatus4()
        #endregion
    } // Status
} // WpfApplication1
