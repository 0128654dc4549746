using System;
using System.Reflection;

namespace RalroRa.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that does not keep its target alive: once the target is collected, executing it does nothing.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;
        private readonly Action<T> _staticAction;

        public WeakAction(Action<T> action)
        {
            if (action.Target == null)
            {
                _staticAction = action;
            }
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        public void Execute(T parameter)
        {
            if (_staticAction != null)
            {
                _staticAction(parameter);
                return;
            }
            var target = _target.Target;
            if (target != null)
            {
                _method.Invoke(target, new object[] { parameter });
            }
        }
    }

    /// <summary>
    /// A function that does not keep its target alive: once the target is collected, executing it gives the default value.
    /// </summary>
    public class WeakFunc<T>
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;
        private readonly Func<T> _staticFunc;

        public WeakFunc(Func<T> func)
        {
            if (func.Target == null)
            {
                _staticFunc = func;
            }
            else
            {
                _target = new WeakReference(func.Target);
                _method = func.Method;
            }
        }

        public T Execute()
        {
            if (_staticFunc != null)
            {
                return _staticFunc();
            }
            var target = _target.Target;
            return target == null ? default : (T)_method.Invoke(target, null);
        }
    }
}
