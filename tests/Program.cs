using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The programs share the console and Windows Forms' message loop, so their tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs a program's own entry point the way it runs on its own.</summary>
    class Program
    {
        readonly Assembly assembly;
        Thread thread;
        Exception failure;

        Program(string name) => assembly = Assembly.Load(name);

        void Main()
        {
            MethodInfo main = assembly.EntryPoint;
            try { main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a console program on the typed lines and returns what it printed.</summary>
        public static string Console(string name, string input)
        {
            TextReader oldIn = System.Console.In;
            TextWriter oldOut = System.Console.Out;
            var output = new StringWriter();
            System.Console.SetIn(new StringReader(input));
            System.Console.SetOut(output);
            try { new Program(name).Main(); }
            finally { System.Console.SetIn(oldIn); System.Console.SetOut(oldOut); }
            return output.ToString();
        }

        /// <summary>Starts a window program's Main on its own thread.</summary>
        public static Program Start(string name)
        {
            var program = new Program(name);
            program.thread = new Thread(() =>
            {
                try { program.Main(); }
                catch (Exception e) { program.failure = e; }
            });
            program.thread.SetApartmentState(ApartmentState.STA);
            program.thread.IsBackground = true;
            program.thread.Start();
            return program;
        }

        /// <summary>Waits for the next shown form of the program's, or of the given type, that is not <paramref name="previous"/>.</summary>
        public Form WaitForForm(string typeName = null, Form previous = null)
        {
            Form form = null;
            Until(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f =>
                (typeName == null ? f.GetType().Assembly == assembly : f.GetType().Name == typeName)
                && f != previous && f.Visible && f.IsHandleCreated)) != null);
            return form;
        }

        /// <summary>Waits for Main to return.</summary>
        public void WaitForEnd() => Until(() => !thread.IsAlive);

        void Until(Func<bool> done)
        {
            for (int i = 0; i < 200 && failure == null && !done(); i++)
                Thread.Sleep(50);
            if (failure != null)
                throw new Exception("The program failed", failure);
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs an action on the form's own thread.</summary>
        public static void OnThread(Form form, Action action) => form.Invoke(action);

        /// <summary>A member that the form keeps to itself, such as a designer field.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
