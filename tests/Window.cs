using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BribeNix.Tests
{
    /// <summary>
    /// Reaches the form's private controls and handlers, as the window itself uses them.
    /// </summary>
    static class Window
    {
        public static T Get<T>(JalsaZa form, string field)
        {
            return (T)typeof(JalsaZa).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Call(JalsaZa form, string handler)
        {
            typeof(JalsaZa).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, System.EventArgs.Empty });
        }
    }
}
