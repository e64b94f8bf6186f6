using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host stand-in and the dialog's thread for the tests.</summary>
static class Session
{
    static StringWriter output;

    /// <summary>Points the host stand-in at a new host file and starts capturing what it prints.</summary>
    public static void Host(params string[] lines)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".host");
        File.WriteAllLines(path, lines);
        Environment.SetEnvironmentVariable("HOST_STANDIN", path);
        output = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(output));
    }

    /// <summary>The program's dialog, shown; a test closes it, which unregisters its host events.</summary>
    public static VelmeTro.MainDialog Dialog()
    {
        VelmeTro.MainDialog dialog = new VelmeTro.MainDialog();
        dialog.Show();
        return dialog;
    }

    public static string[] Printed
    {
        get { return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries); }
    }

    public static string TempDirectory()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    public static void Click(object form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    /// <summary>Runs the UI thread's messages until done, so picker threads can Invoke the dialog.</summary>
    public static void PumpUntil(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
    public static List<string> MessageBoxes(Action action)
    {
        List<string> texts = new List<string>();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
        {
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }
}
