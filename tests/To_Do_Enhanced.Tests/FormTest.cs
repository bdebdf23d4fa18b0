using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using To_Do_Enhanced.Properties;
using Xunit;

// The tests share Settings.Default and the working folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace To_Do_Enhanced.Tests
{
    /// <summary>
    /// Starts the program's MainForm in a temporary working folder and drives it as a user does;
    /// on disposal it closes the form and reloads the settings that the test changed.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        static readonly string Root = Path.Combine(Path.GetTempPath(), "To_Do_Enhanced.Tests");

        static FormTest()
        {
            // Each run starts from an empty folder, the HOME of the runsettings; the last run's stays
            // until the next one.
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
            Directory.CreateDirectory(Root);
            // Mono keeps user.config under XDG_DATA_HOME, so the program's own save at exit stays here.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            // Mono's SoundPlayer waits for ever where ALSA has no device; stubs/asound.conf, copied
            // beside the tests, gives ALSA its null device for the click.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "asound.conf"));
        }

        protected readonly string Dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        protected MainForm Form;
        readonly List<IDisposable> _answers = new List<IDisposable>();

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Path.Combine(Dir, "Pictures"));
        }

        public void Dispose()
        {
            _answers.ForEach(timer => timer.Dispose());
            if (Form != null)
            {
                Form.Dispose();
            }
            Settings.Default.Reload();
        }

        protected ListBox List { get { return Form.ListBox; } }
        protected TextBox Box { get { return Form.TextBox; } }
        protected string[] Items { get { return List.Items.Cast<string>().ToArray(); } }

        /// <summary>Starts the program with these saved items, as Program does</summary>
        protected MainForm Start(params string[] savedItems)
        {
            Settings.Default.ListItems = new StringCollection();
            Settings.Default.ListItems.AddRange(savedItems);
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        /// <summary>Calls a protected or private method, as the control's message loop would</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        protected static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        protected static void Key(Control control, Keys keys)
        {
            Call(control, "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary>Types the text into the box and presses Enter</summary>
        protected void Type(string text)
        {
            Box.Text = text;
            Key(Box, Keys.Return);
        }

        protected void Select(params int[] indices)
        {
            List.ClearSelected();
            foreach (int index in indices)
            {
                List.SetSelected(index, true);
            }
        }

        protected void DoubleClick()
        {
            Call(List, "OnDoubleClick", EventArgs.Empty);
            Call(List, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>Clicks the item of the list's and box's context menu, or of the tray menu</summary>
        protected void Menu(string text, bool tray = false)
        {
            ContextMenuStrip menu = tray ? Field<NotifyIcon>(Form, "notifyIcon").ContextMenuStrip : List.ContextMenuStrip;
            menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Runs the action on the next modal dialog or message box, from a timer, then closes it if
        /// the action did not. The test asserts afterwards, so that a failure cannot leave it open.
        /// </summary>
        protected void Answer(Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            _answers.Add(timer);
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    try
                    {
                        action(dialog);
                    }
                    catch (Exception)
                    {
                    }
                    if (!dialog.IsDisposed && dialog.Visible)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>The text of a Mono message box</summary>
        protected static string MessageText(Form messageBox)
        {
            return Field<string>(messageBox, "msgbox_text");
        }

        /// <summary>Types the path into a Mono file dialog and presses its Save or Open button</summary>
        protected static void Choose(Form dialog, string path)
        {
            Control[] controls = Descendants(dialog).ToArray();
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out</summary>
        protected static bool Pump(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>Writes an executable that records its start in the file "ran" of the working folder</summary>
        protected string Script(string relativePath)
        {
            string path = Path.Combine(Dir, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\necho \"$0\" > \"" + Path.Combine(Dir, "ran") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        protected bool Ran()
        {
            return Pump(() => File.Exists(Path.Combine(Dir, "ran")));
        }
    }
}
