// Stand-in for Office's command bars (Microsoft.Office.Core in office.dll) as Outlook's
// Explorer.CommandBars hands them out: late bound like COM objects. Plain objects sit behind
// transparent proxies that can be cast to the add-in's own embedded interop interfaces; calls are
// dispatched to the plain object by member name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>A plain command bar object with its one proxy.</summary>
    public class OfficeObject
    {
        private object proxy;

        internal object Proxy { get { return proxy ?? (proxy = new OfficeProxy(this).GetTransparentProxy()); } }
    }

    /// <summary>
    /// Casts, as a COM object would, to any COM-imported interface (and to what the target is);
    /// each call runs the target's public member of that name.
    /// </summary>
    public class OfficeProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly OfficeObject target;

        internal OfficeProxy(OfficeObject target) : base(typeof(MarshalByRefObject))
        {
            this.target = target;
        }

        /// <summary>The plain object behind the proxy, for the host (RemotingServices.GetRealProxy).</summary>
        public OfficeObject Target { get { return target; } }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsImport || fromType.IsInstanceOfType(target);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = target.GetType().GetMethod(call.MethodName);
            if (method == null)
            {
                return new ReturnMessage(new MissingMethodException(target.GetType().Name, call.MethodName), call);
            }
            try
            {
                object result = method.Invoke(target, call.Args.Select(a => a is Missing ? null : a).ToArray());
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                result = result is OfficeObject ? ((OfficeObject)result).Proxy : result != null && type.IsEnum ? Enum.ToObject(type, result) : result;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }

    public class OfficeCommandBars : OfficeObject
    {
        public OfficeCommandBar ActiveMenuBar { get; } = new OfficeCommandBar();
    }

    public class OfficeCommandBar : OfficeObject
    {
        public OfficeControls Controls { get; } = new OfficeControls();

        /// <summary>The first control with the given Tag and, where given, Type; null when none.</summary>
        public OfficeControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            return Controls.Find(Type, Tag, Visible, Recursive != null && Convert.ToBoolean(Recursive));
        }
    }

    public class OfficeControls : OfficeObject, IEnumerable
    {
        public readonly List<OfficeControl> List = new List<OfficeControl>();

        /// <summary>Type 10 is a popup, anything else a button; Before is a 1-based position.</summary>
        public OfficeControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            OfficeControl control = new OfficeControl(this, Type == null ? 1 : Convert.ToInt32(Type));
            List.Insert(Before == null ? List.Count : Math.Min(Convert.ToInt32(Before) - 1, List.Count), control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return List.Select(c => c.Proxy).GetEnumerator();
        }

        internal OfficeControl Find(object type, object tag, object visible, bool recursive)
        {
            foreach (OfficeControl c in List)
            {
                if ((type == null || c.Type == Convert.ToInt32(type)) && (tag == null || c.Tag == (string)tag) && (visible == null || c.Visible || !Convert.ToBoolean(visible)))
                {
                    return c;
                }
                OfficeControl found = recursive && c.Controls != null ? c.Controls.Find(type, tag, visible, true) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class OfficeControl : OfficeObject
    {
        private readonly OfficeControls parent;
        private Delegate click;

        internal OfficeControl(OfficeControls parent, int type)
        {
            this.parent = parent;
            Type = type;
            Controls = type == 10 ? new OfficeControls() : null;
        }

        public string Caption { get; set; } = "";

        public string Tag { get; set; } = "";

        public bool Visible { get; set; } = true;

        public int Type { get; }

        public OfficeControls Controls { get; }

        public void Delete(object Temporary)
        {
            parent.List.Remove(this);
        }

        public void add_Click(Delegate handler)
        {
            click = Delegate.Combine(click, handler);
        }

        public void remove_Click(Delegate handler)
        {
            click = Delegate.Remove(click, handler);
        }

        /// <summary>Runs the control as a click does: Click(control, ref CancelDefault = false).</summary>
        public void Execute()
        {
            click?.DynamicInvoke(Proxy, false);
        }
    }
}
