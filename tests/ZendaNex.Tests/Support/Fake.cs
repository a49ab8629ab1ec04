using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZendaNex.Tests
{
    /// <summary>
    /// An interface whose members answer defaults, or what the test sets by member name ("get_X"
    /// for a property).
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        readonly Dictionary<string, Func<object[], object>> answers = new Dictionary<string, Func<object[], object>>();

        public static T Of(params (string Name, Func<object[], object> Answer)[] answers)
        {
            var proxy = Create<T, Fake<T>>();
            foreach (var (name, answer) in answers)
                ((Fake<T>)(object)proxy).answers[name] = answer;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (answers.TryGetValue(method.Name, out var answer))
                return answer(args);
            var type = method.ReturnType;
            if (type == typeof(System.Threading.Tasks.Task))
                return System.Threading.Tasks.Task.CompletedTask;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
