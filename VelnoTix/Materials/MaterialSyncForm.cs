/*
 * Runs a materials sync on a background thread and shows its log lines in a window. Start uses
 * _running to refuse a second run and disables the run button. It passes Append to
 * MaterialSyncTool.Run as the log callback, and Run's result chooses between a success and a
 * warning message. The completion step is posted to the UI thread. Append moves calls from other
 * threads onto the UI thread and ignores errors raised once the form is closed.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 发版前耗材同步窗口。
    /// </summary>
    public class MaterialSyncForm : Form
    {
        private readonly TextBox _log;
        private readonly Button _btnRun;
        private readonly Button _btnClose;
        /// <summary>
        /// Stays true from Start until the completion callback runs on the UI thread.
        /// </summary>
        private volatile bool _running;

        public MaterialSyncForm()
        {
            Text = "耗材同步（发版前）";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(680, 460);
            MinimizeBox = false;
            MaximizeBox = false;

            _log = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                Font = new Font("Consolas", 9f)
            };

            var panel = new Panel { Dock = DockStyle.Bottom, Height = 48 };
            _btnRun = new Button { Text = "开始同步", Size = new Size(100, 30), Location = new Point(12, 9) };
            _btnClose = new Button { Text = "关闭", Size = new Size(90, 30), Location = new Point(120, 9) };
            _btnRun.Click += (s, e) => Start();
            _btnClose.Click += (s, e) => Close();
            panel.Controls.Add(_btnRun);
            panel.Controls.Add(_btnClose);

            Controls.Add(_log);
            Controls.Add(panel);
        }

        private void Start()
        {
            if (_running) return;
            _running = true;
            _btnRun.Enabled = false;
            _log.Clear();
            Append("开始...");

            // A background thread does not keep the process alive. If the form closes during a
            // run, Run keeps going and the errors from posting to the disposed form are caught.
            var t = new Thread(() =>
            {
                bool ok = MaterialSyncTool.Run(Append);
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        _running = false;
                        _btnRun.Enabled = true;
                        MessageBox.Show(this,
                            ok ? "同步成功。" : "同步完成，但有失败项，请看日志。",
                            "耗材同步", MessageBoxButtons.OK,
                            ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                    }));
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            });
            t.IsBackground = true;
            t.Start();
        }

        private void Append(string line)
        {
            try
            {
                // A call from a worker thread posts itself to the UI thread without waiting. The
                // queued lines keep their order.
                if (InvokeRequired) BeginInvoke(new Action<string>(Append), line);
                else if (IsHandleCreated && !IsDisposed) _log.AppendText(line + Environment.NewLine);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
