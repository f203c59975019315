using System;

using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using global::Microsoft.VisualBasic.CompilerServices;
using global::Microsoft.VisualBasic.MyServices.Internal;

namespace GALRARIX.ScoreboardStateSave
{
    namespace My
    {

        internal sealed partial class MyProject
        {
            partial class MyWebServices
            {

                [EditorBrowsable(EditorBrowsableState.Never)]
                [DebuggerHidden()]
                public override bool Equals(object o)
                {
                    return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
                }

                [EditorBrowsable(EditorBrowsableState.Never)]
                [DebuggerHidden()]
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }

                [EditorBrowsable(EditorBrowsableState.Never)]
                [DebuggerHidden()]
                internal new System.Type GetType()
                {
                    return typeof(MyWebServices);
                }

                [EditorBrowsable(EditorBrowsableState.Never)]
                [DebuggerHidden()]
                public override string ToString()
                {
                    return base.ToString();
                }

                [DebuggerHidden()]
                private static T Create__Instance__<T>(T instance) where T : new()
                {
                    if (instance == null)
                    {
                        return new T();
                    }
                    return instance;
                }

                [DebuggerHidden()]
                private void Dispose__Instance__<T>(ref T instance)
                {
                    instance = default(T);
                }

                [DebuggerHidden()]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public MyWebServices()
                {
                }
            }


            [EditorBrowsable(EditorBrowsableState.Never)]
            [ComVisible(false)]
            internal sealed class ThreadSafeObjectProvider<T>
                where T:new()
            {
                readonly ContextValue<T> m_Context;
                [DebuggerHidden()]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public ThreadSafeObjectProvider()
                {
                    m_Context = new ContextValue<T>();
                }

                internal T GetInstance
                {
                    [DebuggerHidden()]
                    get
                    {
                        T Instance = m_Context.Value;
                        if (Instance == null)
                        {
                            Instance = new T();
                            m_Context.Value = Instance;
                        }
                        return Instance;
                    }
                }
            }
        }
    }
}
