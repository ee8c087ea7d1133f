// Part of the stand-in for Visual Studio: answers an EnvDTE interface, as Visual Studio's COM
// objects answer the add-in, from the same-named public members of a plain object.
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio
{
    /// <summary>
    /// A COM object of Visual Studio's: each call of the interface goes to the member of the
    /// target with the same name ("get_ActiveDocument" for ActiveDocument).
    /// </summary>
    public class ComObject : RealProxy, IRemotingTypeInfo
    {
        private readonly object _Target;

        private ComObject(Type type, object target)
            : base(type)
        {
            _Target = target;
        }

        /// <summary>
        /// Answers the interface with the target's members; null, and a value that already is
        /// of the type, stay as they are.
        /// </summary>
        public static object Wrap(object target, Type type)
        {
            if (target == null || !type.IsInterface || type.IsInstanceOfType(target))
                return target;

            return new ComObject(type, target).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo member = _Target.GetType().GetMethod(call.MethodName);
            if (member == null)
                return new ReturnMessage(new NotImplementedException(call.TypeName + "." + call.MethodName), call);

            object result;
            try
            {
                result = member.Invoke(_Target, call.Args);
            }
            catch (TargetInvocationException e)
            {
                // The caller gets the member's own exception, as it gets a COM object's error.
                return new ReturnMessage(e.InnerException, call);
            }
            return new ReturnMessage(Wrap(result, ((MethodInfo)call.MethodBase).ReturnType), null, 0, call.LogicalCallContext, call);
        }

        public string TypeName { get; set; }

        /// <summary>
        /// A COM object is cast to any of its interfaces.
        /// </summary>
        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInterface;
        }
    }
}
