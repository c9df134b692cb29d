/*
 * Shows a settings window whose controls are all built by InitializeComponent.
 */
using System.Windows.Forms;

namespace Impressão_Desktop
{
    public partial class Configuracoes : Form
    {
        public Configuracoes()
        {
            InitializeComponent();
        }
    }
}
