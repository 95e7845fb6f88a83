/*
 * Switches the running thread to another culture, re-applies a form's localized resources, and
 * reads named strings from the Mensagens resources in the current UI culture. AjustaCultura sets
 * both thread cultures and relabels the form and its direct controls. ChangeCulture sets only the
 * UI culture but walks the whole control tree, including menu and tool strip items. Lookups go
 * through a ComponentResourceManager built from the form's own type, so each entry is keyed by
 * control name.
 */
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace appWelriRa.Architecture
{
    class ClassLanguages
    {
        #region formulario

           
            //  Altera a cultura da thread atual.
            private static void AlteraThreadIdioma(string culture)
            {

                // Passing true honors the user's regional overrides; an unknown culture name
                // throws CultureNotFoundException before either culture has changed.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture, true);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, true);
            }

            private static void AlteraCultura(Form frm, ComponentResourceManager resx)
            {
                // GetObject returns null when the form's resources have no "$this.Text" entry, and
                // ToString then throws.
                frm.Text = resx.GetObject("$this.Text", Thread.CurrentThread.CurrentCulture).ToString();

                // Only the form's direct children are visited, so on this path controls nested in
                // panels or group boxes keep their old text.
                foreach (Control ctl in frm.Controls)
                {
                    resx.ApplyResources(ctl, ctl.Name, Thread.CurrentThread.CurrentCulture);
                }

            }

            //  Chama funções acima.
            public static void AjustaCultura(Form frm, string culture)
            {
                //  Ajusta Thread System.
                AlteraThreadIdioma(culture);

                //  Gerenciador de recursos
                ComponentResourceManager resx = new ComponentResourceManager(frm.GetType());

                //  Altera form.
                AlteraCultura(frm, resx);
            }
        #endregion

        #region Leitura ResX
            /// <summary>
            /// Looks the name up in the Mensagens resources for the thread's UI culture, falling
            /// back through parent cultures; an unknown name returns null.
            /// </summary>
            public static string RetornaMensagem(string NomeMensagem)
            {
                CultureInfo culture;
                CultureInfo uiCulture;
                //  Seta os valores referente as threads
                culture = CultureInfo.CurrentCulture;
                uiCulture = CultureInfo.CurrentUICulture;
                //  Abre o Resorce.
                ResourceManager rm = new ResourceManager(typeof(appWelriRa.Mensagens));

                return (rm.GetString(NomeMensagem, System.Threading.Thread.CurrentThread.CurrentUICulture));
            }
        #endregion

        public void ChangeCulture(Form frm, string cultureCode)
        {
            var culture = CultureInfo.GetCultureInfo(cultureCode);
            // Unlike AjustaCultura, CurrentCulture is left untouched, so number and date
            // formatting stay as they were.
            Thread.CurrentThread.CurrentUICulture = culture;
            var res = new ComponentResourceManager(frm.GetType());
            ApplyResourceToControl(res, frm, culture);
            // The form's own entries use the "$this" key, so the form itself is relabelled after
            // all of its descendants.
            res.ApplyResources(frm, "$this", culture);
        }

        private static void ApplyResourceToControl(ComponentResourceManager res, Control control, CultureInfo lang)
        {
            // Exact type comparison: a class derived from MenuStrip or ToolStrip is not matched
            // and its items are skipped, and a MenuStrip takes only this first branch.
            if (control.GetType() == typeof(MenuStrip))
            {
                var menuStrip = (MenuStrip)control;
                ApplyResourceToToolStripItemCollection(menuStrip.Items, res, lang);
            }

            if (control.GetType() == typeof(ToolStrip))
            {
                var menuStrip = (ToolStrip)control;
                ApplyResourceToToolStripButtonItemCollection(menuStrip.Items, res, lang);
            }

            // Recurses depth first, so every descendant is reached whatever its nesting depth.
            foreach (Control c in control.Controls)
            {
                ApplyResourceToControl(res, c, lang);
                res.ApplyResources(c, c.Name, lang);
            }

            res.ApplyResources(control, control.Name, lang);
        }

        private static void ApplyResourceToToolStripItemCollection(ToolStripItemCollection col, ComponentResourceManager res, CultureInfo lang)
        {
            for (int i = 0; i < col.Count; i++)
            {
                if (col[i].GetType() == typeof(ToolStripSeparator)) continue;

                var obj = col[i];
                // Menu items are recursed into before their own resources are applied, so
                // drop-down entries at any depth are localized.
                if (obj.GetType() == typeof(ToolStripMenuItem))
                {
                    var ctlm = (ToolStripMenuItem)obj;
                    ApplyResourceToToolStripItemCollection(ctlm.DropDownItems, res, lang);
                }
                res.ApplyResources(obj, obj.Name, lang);
            }
        }

        private static void ApplyResourceToToolStripButtonItemCollection(ToolStripItemCollection col, ComponentResourceManager res, CultureInfo lang)
        {
            for (int i = 0; i < col.Count; i++)
            {
                // Only top-level items are processed; drop-downs under tool strip buttons are not
                // walked, unlike the menu version above.
                if (col[i].GetType() == typeof(ToolStripSeparator)) continue;

                var obj = col[i];
                res.ApplyResources(obj, obj.Name, lang);
            }
        }
    }
}
