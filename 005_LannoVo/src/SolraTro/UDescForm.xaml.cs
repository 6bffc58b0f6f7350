using SolraTro;
using GARDELIX;
using System.Windows;
using System.Windows.Input;


namespace SolraTro
{
  /// <summary>
  /// Логика взаимодействия для UDescForm.xaml
  /// </summary>
  public partial class UDescForm : Window
  {

    public UDescForm()
    {
      InitializeComponent();
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      e.Cancel = true;
      this.Hide();
    }

    private void Window_MouseLeave(object sender, MouseEventArgs e)
    {
    }
  }
}
