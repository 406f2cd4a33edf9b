/*
 * Walks a control tree and translates the text of labels, buttons and check boxes in a form
 * through LanguageCenter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorriVan.Core.I18n;

namespace NorriVan.Core.Extensions {
    public static class FormExtensions {
        public static IEnumerable<Control> GetAllControls(this Control form) {
            // The walk is depth-first, and each child's descendants are yielded before the child
            // itself.
            foreach (Control childControl in form.Controls){
                foreach (var grandChild in childControl.GetAllControls()) {
                    yield return grandChild;
                }
                yield return childControl;
            }
        }

        public static void Translate(this Form form) {
            // Controls with a non-null Tag are skipped, so setting Tag keeps a text untranslated.
            form.GetAllControls().Where(control => control.Tag == null).ForEach(control => {
                if ((control is Label || control is Button || control is CheckBox)) {
                    control.Text = LanguageCenter.Translate(control.Text);
                }
            });
        }
    }
}
