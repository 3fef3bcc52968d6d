using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;

namespace Notizzettel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private List<Notiz> notizen = new List<Notiz>();

        public MainWindow()
        {
            InitializeComponent();

            // Nothing to restore on first start, when the file does not exist yet.
            if (File.Exists("notizen.xml"))
            {
                // Read whole and closed at once, so a file that fails to deserialize is not left
                // open.
                MemoryStream data = new MemoryStream(File.ReadAllBytes("notizen.xml"));
                XmlSerializer serializer = new XmlSerializer(
                    typeof(List<Notizdaten>)
                );
                List<Notizdaten> savedata =
                    (List<Notizdaten>)serializer.Deserialize(data);
                data.Close();

                foreach (Notizdaten d in savedata)
                {
                    // The black brush is only a placeholder; setting Daten right after replaces
                    // the colour and title.
                    Notiz neu = new Notiz(Brushes.Black);
                    neu.Daten = d;
                    neu.Show();
                    notizen.Add(neu);
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The note takes the clicked button's background as its colour.
            Notiz neu = new Notiz((sender as Button).Background);
            notizen.Add(neu);
            neu.Show();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The notes are serialized in memory first, so a failed serialization leaves the
            // earlier file whole; File.WriteAllBytes then replaces it, so notes closed this session
            // are dropped from it.
            MemoryStream data = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(
                typeof(List<Notizdaten>)
            );
            List<Notizdaten> savedata = new List<Notizdaten>();

            foreach (Notiz n in notizen)
            {
                // Only notes still loaded are saved; a note the user already closed stays in the
                // list but is skipped.
                if (n.IsLoaded)
                    savedata.Add(n.Daten);
            }

            serializer.Serialize(data, savedata);
            File.WriteAllBytes("notizen.xml", data.ToArray());
            data.Close();

            // Closing the notes after saving, so their data is read while their windows still
            // exist.
            foreach (Notiz n in notizen)
            {
                n.Close();
            }
        }
    }
}
