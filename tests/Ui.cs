using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the forms' private members the way their own wiring does, and answers the modal dialogs
/// they show.
/// </summary>
internal static class Ui
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static T Get<T>(object target, string name)
    {
        return (T) target.GetType().GetField(name, Any).GetValue(target);
    }

    /// <summary>Calls a method by name, the way an event raised on the control calls it.</summary>
    public static object Call(object target, string name, params object[] args)
    {
        var type = target.GetType();
        MethodInfo method = null;
        for (; method == null && type != null; type = type.BaseType)
            method = type.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
        try
        {
            return method.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>Clicks a tool strip button or menu item as a person does.</summary>
    public static void Click(object owner, string name)
    {
        Get<ToolStripItem>(owner, name).PerformClick();
    }

    /// <summary>
    /// Once a visible form whose type is named typeName opens, runs answer on it (which should
    /// close it). Lets a test go through code that shows a modal dialog.
    /// </summary>
    public static void WhenShown(string typeName, Action<Form> answer)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == typeName);
            if (form == null)
                return;
            timer.Dispose();
            answer(form);
        };
        timer.Start();
    }
}
