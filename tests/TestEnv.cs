/*
 * Sets up the static state that every test shares, and provides helpers that reach into forms.
 * Init deletes the database file, the message file, the settings file and the log folder,
 * registers two devices and calls Domain.Init, doing this once per run. Reflection helpers read
 * private fields, call private methods and run click handlers. KafkaLines captures the lines
 * appended to the message file, and Boxes closes message boxes from a timer. Parallel test runs
 * are disabled because all tests share this state.
 */
using LA_05_00_PublicPara;
using LA_05_00_PublicPara.Model;
using LogFactory;
using LogFactory.DAO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogFactory.Tests
{
    /// <summary>
    /// Plays the host's part once for all tests: two devices, a fresh database, Domain.Init().
    /// </summary>
    public static class TestEnv
    {
        /// <summary>
        /// Used as the IO layout of every device built by NewDevice; the names after the leading
        /// "32|" are colon-separated.
        /// </summary>
        public const string IoLayout = "32|门开:门关:气缸上:气缸下:真空1:真空2:压床上:压床下:风机:消防门:急停:安全开关:托盘有料:托盘到位:" +
            "负压阀:进气阀:排气阀:加热:冷却:报警灯:蜂鸣器:运行灯:进阀完成:探针上:探针下:::::::}";
        public static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Set before the setup work, so later calls return at once even if that work threw.
        /// </summary>
        private static bool _inited;

        public static void Init()
        {
            if (_inited)
                return;
            _inited = true;
            // Deleting the files makes each run start from an empty database and message file.
            // File.Delete does not throw for a file that is absent.
            foreach (var file in new[] { WithDatabase.DbFile, CommonProducer.MessageFile, SystemCls.CommonSettingFile })
                File.Delete(file);
            if (Directory.Exists(Path.Combine(BaseDir, "log")))
                Directory.Delete(Path.Combine(BaseDir, "log"), true);
            // The device numbers T01-01 and T01-02 are the ones the form tests select.
            SystemCls.AllDevice = new[] { NewDevice("T01-01"), NewDevice("T01-02") };
            Domain.Init();
        }

        public static Device NewDevice(string number)
        {
            return new Device
            {
                RemoteNumberString = number,
                ResourceId = number,
                DeviceType = new DeviceTypeCls { IO = IoLayout, ChannelCount = 24 },
                DeviceStates = new DeviceStatesCls { IODisplayValue = new byte[32] },
                WorkInfo = new WorkInfoCls { TrayCode = new[] { "TRAY-" + number }, Manual_Auto = 1, WorkUid = "UID-" + number },
            };
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The Kafka stand-in's lines written while act runs, split into topic, partition, message.</summary>
        public static List<string[]> KafkaLines(Action act)
        {
            // Counts the existing lines first, so only lines that act appends are returned. For
            // example, with 5 lines before and 2 appended, two split arrays come back. The file
            // must exist after act, or ReadAllLines throws.
            int before = File.Exists(CommonProducer.MessageFile) ? File.ReadAllLines(CommonProducer.MessageFile).Length : 0;
            act();
            return File.ReadAllLines(CommonProducer.MessageFile).Skip(before).Select(o => o.Split('\t')).ToList();
        }

        public static T Field<T>(object obj, string name)
        {
            // Finds private and internal instance fields declared on the object's runtime type. A
            // wrong name gives a null field and a NullReferenceException; a wrong T throws on the
            // cast.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the invoked method's own exception, so tests can assert its Message
                // rather than the reflection wrapper's.
                throw ex.InnerException;
            }
        }

        /// <summary>Runs a button's click handler (hidden test buttons cannot be clicked).</summary>
        public static void Click(object form, string button)
        {
            // Handlers are assumed to be named button + "_Click", and the form is passed as the
            // sender.
            Call(form, button + "_Click", form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act, answering each message box it shows with answer; returns the boxes' texts.
        /// </summary>
        public static List<string> Boxes(Action act, DialogResult answer = DialogResult.Yes)
        {
            var texts = new List<string>();
            // This WinForms timer ticks on the UI thread, so it fires while a modal message box
            // runs its message loop inside act.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a box changes
                // Application.OpenForms during enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Stopped in finally, so no boxes are closed after act returns or throws.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>Creates and shows a form, so that its Load handler runs.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents processes pending messages so the form's Load handler has run before the
            // form is returned.
            Application.DoEvents();
            return form;
        }
    }
}
