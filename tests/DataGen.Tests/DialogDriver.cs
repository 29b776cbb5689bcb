using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DataGen.Tests
{
    /// <summary>
    /// Answers the modal dialogs that DataGen opens while a test drives it, from a WinForms timer
    /// that ticks inside their modal loops (Mono's dialogs are forms): message boxes are recorded
    /// and answered, file dialogs get the next queued file name (none left: cancel), and any other
    /// modal form is handed to OnForm, then closed.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic;

        // Two timers: a timer does not tick again while its own handler runs, so the second one
        // answers the message boxes that an OnForm callback brings up.
        private readonly Timer[] timers = { new Timer() { Interval = 50 }, new Timer() { Interval = 50 } };
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private bool inCallback;
        private Exception error;

        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> FileNames = new Queue<string>();
        public readonly List<Form> Forms = new List<Form>();

        /// <summary>The answer to a message box that asks a question.</summary>
        public DialogResult Answer = DialogResult.No;

        /// <summary>Works a modal form (other than message and file dialogs) and closes it.</summary>
        public Action<Form> OnForm;

        public DialogDriver()
        {
            foreach (Timer timer in this.timers)
            {
                timer.Tick += new EventHandler(this.Tick);
                timer.Start();
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || this.handled.Contains(form))
                {
                    continue;
                }
                string typeName = form.GetType().Name;
                if (typeName == "MessageBoxForm")
                {
                    this.handled.Add(form);
                    this.Messages.Add((string)form.GetType().GetField("msgbox_text", Instance).GetValue(form));
                    MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", Instance).GetValue(form);
                    form.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : this.Answer;
                }
                else if (typeName == "DialogForm")
                {
                    this.handled.Add(form);
                    FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Instance).GetValue(form);
                    if (this.FileNames.Count == 0)
                    {
                        typeof(FileDialog).GetMethod("OnClickCancelButton", Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        continue;
                    }
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Instance).GetValue(dialog)).Text = this.FileNames.Dequeue();
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
                else if (!this.inCallback)
                {
                    this.handled.Add(form);
                    this.Forms.Add(form);
                    this.inCallback = true;
                    try
                    {
                        if (this.OnForm != null)
                        {
                            this.OnForm(form);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.error = ex;
                    }
                    finally
                    {
                        this.inCallback = false;
                        if (form.Visible)
                        {
                            form.Close();
                        }
                    }
                }
            }
        }

        /// <summary>A failure inside OnForm fails the test when the driver is disposed.</summary>
        public void Dispose()
        {
            foreach (Timer timer in this.timers)
            {
                timer.Dispose();
            }
            if (this.error != null)
            {
                throw new Exception("OnForm failed", this.error);
            }
        }
    }
}
