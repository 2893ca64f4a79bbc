/*
 * Runs every test on one shared STA background thread that has a Windows Forms synchronization
 * context, fed through a blocking queue. UI queues the test, waits up to 60 seconds and rethrows
 * the test's exception on the caller's thread. After each test it resets that thread's culture,
 * disposes the timers made by Al_Abrirse and closes every open form, so none of them carry into
 * the next test. Llamar and Campo reach non-public instance members by reflection, searching from
 * the runtime type up through its base types. Al_Abrirse acts on forms as they open, Esperar pumps
 * messages until a condition holds, and Tecla feeds a key to a private handler.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WelneVan.Tests
{
    /// <summary>Ayudas de las pruebas: llamar a miembros privados de los controles como lo hace Windows Forms.</summary>
    internal static class Ayuda
    {
        /// <summary>
        /// Queue of wrapped tests, consumed by the single interface thread. Nothing here calls
        /// CompleteAdding, so the consuming loop keeps waiting for work as long as the process
        /// runs.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> g_col_Pruebas = new System.Collections.Concurrent.BlockingCollection<Action>();
        /// <summary>
        /// Created once, under the lock in UI. It is a background thread, so it does not keep the
        /// test process alive.
        /// </summary>
        private static System.Threading.Thread g_thr_Interfaz;
        /// <summary>
        /// Timers started by Al_Abrirse during the current test. They are only touched on the
        /// interface thread and are disposed and cleared in UI's finally block.
        /// </summary>
        private static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> g_lst_Temporizadores = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Ejecuta la prueba en el hilo de interfaz de las pruebas (uno solo, con el contexto de
        /// Windows Forms, como el hilo principal del programa): las tareas en segundo plano vuelven a él.
        /// </summary>
        public static void UI(Action _act_Prueba)
        {
            // The lock keeps two callers from each starting an interface thread when they arrive
            // together.
            lock (g_col_Pruebas)
            {
                if (g_thr_Interfaz == null)
                {
                    g_thr_Interfaz = new System.Threading.Thread(() =>
                    {
                        // Set on this thread so that BackgroundWorker completions and other posted
                        // work come back to it, as they would on the program's main thread.
                        System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        foreach (Action l_act in g_col_Pruebas.GetConsumingEnumerable())
                        {
                            l_act();
                        }
                    }) { IsBackground = true };
                    // Windows Forms needs a single-threaded apartment, and the apartment state
                    // must be set before Start.
                    g_thr_Interfaz.SetApartmentState(System.Threading.ApartmentState.STA);
                    g_thr_Interfaz.Start();
                }
            }
            // Written by the closure on the interface thread and read here only after Wait
            // returns. The Set/Wait pair makes the write visible.
            Exception l_exc = null;
            System.Threading.ManualResetEventSlim l_mre = new System.Threading.ManualResetEventSlim();
            g_col_Pruebas.Add(() =>
            {
                try { _act_Prueba(); }
                catch (Exception e) { l_exc = e; }
                finally
                {
                    // The culture is reset to invariant after every test, so a culture a test sets
                    // does not reach the next test on the shared thread.
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                    g_lst_Temporizadores.ForEach(t => t.Dispose());
                    g_lst_Temporizadores.Clear();
                    // Iterates over a copy because closing a form removes it from
                    // Application.OpenForms.
                    foreach (Form l_frm in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        l_frm.Close();
                    }
                    l_mre.Set();
                }
            });
            // On a timeout only the caller fails. The interface thread stays inside the hung test,
            // and later queued tests wait behind it.
            if (!l_mre.Wait(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("La prueba no terminó.");
            }
            if (l_exc != null)
            {
                // ExceptionDispatchInfo keeps the original stack trace, so the failure points at
                // the assertion inside the test.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(l_exc).Throw();
            }
        }

        /// <summary>
        /// Each level uses DeclaredOnly, so private methods of base classes are found too, and the
        /// first match from the runtime type upward wins. Two overloads with the same name on one
        /// level make GetMethod throw AmbiguousMatchException. Arguments must match the parameters
        /// in number and type. If no level has the method, it throws MissingMethodException.
        /// </summary>
        public static object Llamar(object _obj, string _str_Metodo, params object[] _arr_Parametros)
        {
            Type l_typ = _obj.GetType();
            while (l_typ != null)
            {
                MethodInfo l_mth = l_typ.GetMethod(_str_Metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (l_mth != null)
                {
                    return l_mth.Invoke(_obj, _arr_Parametros);
                }
                l_typ = l_typ.BaseType;
            }
            throw new MissingMethodException(_obj.GetType().Name, _str_Metodo);
        }

        /// <summary>
        /// Walks the hierarchy the same way as Llamar. The cast to T throws InvalidCastException if
        /// the field holds another type.
        /// </summary>
        public static T Campo<T>(object _obj, string _str_Campo)
        {
            Type l_typ = _obj.GetType();
            while (l_typ != null)
            {
                FieldInfo l_fld = l_typ.GetField(_str_Campo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (l_fld != null)
                {
                    return (T)l_fld.GetValue(_obj);
                }
                l_typ = l_typ.BaseType;
            }
            throw new MissingFieldException(_obj.GetType().Name, _str_Campo);
        }

        /// <summary>
        /// Cuando se abra un formulario del tipo indicado (un diálogo modal, un mensaje), hace con
        /// él la acción, como lo haría el usuario. Devuelve cuántas veces se abrió.
        /// </summary>
        public static Func<int> Al_Abrirse(string _str_Tipo, Action<Form> _act_Accion)
        {
            // Captured counter. Tick increments it on the interface thread, and the returned
            // function reads it.
            int l_int_Veces = 0;
            // A Forms timer only ticks while messages are pumped, for example inside a dialog's
            // own message loop or during Esperar. So it can handle a dialog that blocks the code
            // that opened it.
            System.Windows.Forms.Timer l_tmr = new System.Windows.Forms.Timer { Interval = 20 };
            l_tmr.Tick += (s, e) =>
            {
                foreach (Form l_frm in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // The name is matched with Contains, so "MessageBox" matches any form type
                    // whose name includes it. The "atendido" Tag counts each opened form once even
                    // if it stays open across several ticks. It overwrites any Tag the form had.
                    if (l_frm.GetType().Name.Contains(_str_Tipo) && l_frm.Visible && l_frm.Tag as string != "atendido")
                    {
                        l_frm.Tag = "atendido";
                        l_int_Veces++;
                        _act_Accion(l_frm);
                    }
                }
            };
            l_tmr.Start();
            g_lst_Temporizadores.Add(l_tmr);
            // The timer keeps running until UI's cleanup, so the count also includes forms opened
            // later in the same test.
            return () => l_int_Veces;
        }

        /// <summary>Atiende los mensajes de la interfaz hasta que se cumple la condición (las búsquedas en segundo plano).</summary>
        public static void Esperar(Func<bool> _fnc_Condicion)
        {
            // After 10 seconds it returns without error, so a condition that never holds surfaces
            // as the next assertion failing.
            DateTime l_dtt_Limite = DateTime.Now.AddSeconds(10);
            while (!_fnc_Condicion() && DateTime.Now < l_dtt_Limite)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Selsaro_TextBox wraps an inner TextBox. Tests type into and call handlers on that inner
        /// box.
        /// </summary>
        public static TextBox Interna(Selsaro_TextBox _txt)
        {
            return Campo<TextBox>(_txt, "g_obj_TextBox_Principal");
        }

        public static KeyPressEventArgs Tecla(object _obj, string _str_Metodo, char _chr_Tecla)
        {
            KeyPressEventArgs l_kpe = new KeyPressEventArgs(_chr_Tecla);
            // The target object is passed as the sender. The same args object is returned, so the
            // test can read Handled and any KeyChar the handler rewrote.
            Llamar(_obj, _str_Metodo, _obj, l_kpe);
            return l_kpe;
        }
    }
}
