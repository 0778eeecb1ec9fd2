using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TeldaLor.Tests
{
    /// <summary>
    /// What the tests share: a fresh database made from the shipped schema, the state that login
    /// leaves, and a way to answer the modal dialogs a handler opens.
    /// </summary>
    static class Apoyo
    {
        public static string RutaBd
        {
            get { return Path.Combine(Application.StartupPath, "TeldaLor.accdb"); }
        }

        /// <summary>
        /// Replaces the program's database with an empty one made from the schema.
        /// </summary>
        public static void NuevaBd()
        {
            // function makes the database when it is first used: let it, then start over.
            function.conecta();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Delete(RutaBd);
            function.creabd(RutaBd);
        }

        public static DataTable Sql(string sql)
        {
            return function.inicia(sql, "t");
        }

        public static object Valor(string sql)
        {
            return Sql(sql).Rows[0][0];
        }

        /// <summary>
        /// Runs accion; each modal window that opens meanwhile is handed to responder, which fills
        /// it and closes it (a window it leaves open is closed for it).
        /// </summary>
        public static void ConDialogos(Action accion, Action<Form> responder)
        {
            // Windows already open (the dialog whose responder called this) are not answered here,
            // and while a nested call runs only it answers. A window that the responder itself
            // opens is answered too. An exception of the responder is thrown at the end.
            System.Collections.Generic.List<Form> vistas = new System.Collections.Generic.List<Form>();
            foreach (Form f in Application.OpenForms) vistas.Add(f);
            int nivel = ++niveles;
            Exception fallo = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                if (nivel != niveles)
                    return;
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || vistas.Contains(f))
                        continue;
                    vistas.Add(f);
                    try { responder(f); }
                    catch (Exception ex) { fallo = fallo ?? ex; }
                    if (f.Visible)
                        f.Close();
                    break;
                }
            };
            t.Start();
            try { accion(); }
            finally { t.Stop(); t.Dispose(); niveles--; }
            if (fallo != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fallo).Throw();
        }

        static int niveles;

        /// <summary>
        /// The text of a MessageBox (Mono keeps it in a private field), or the window's title.
        /// </summary>
        public static string Mensaje(Form f)
        {
            FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return texto != null ? (string)texto.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Calls a private handler or method of a form, as its button or key would.
        /// </summary>
        public static object Llama(object objeto, string metodo, params object[] args)
        {
            MethodInfo m = objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(objeto, args);
        }

        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objeto);
        }
    }
}
