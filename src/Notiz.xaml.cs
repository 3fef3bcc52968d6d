/*
 * A note window whose text box colour, text and creation time make up its state; Daten copies that
 * state to and from a plain Notizdaten record, which the main window serializes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Notizzettel
{
    /// <summary>
    /// Interaction logic for Notiz.xaml
    /// </summary>
    public partial class Notiz : Window
    {
        public Notiz(Brush farbe)
        {
            InitializeComponent();

            textBox.Background = farbe;
            // Field initializers run before this body, so zeitpunkt already holds the creation
            // time here.
            Title = zeitpunkt.ToString("dd. MMM yyyy, HH:mm");
        }

        private DateTime zeitpunkt = DateTime.Now;
        public Notizdaten Daten
        {
            get
            {
                Notizdaten tmp = new Notizdaten();
                // The background must be a SolidColorBrush, or this cast throws.
                tmp.Farbe = ((SolidColorBrush)textBox.Background).Color;
                tmp.Inhalt = textBox.Text;
                tmp.Zeitpunkt = zeitpunkt;
                return tmp;
            }
            set
            {
                textBox.Background = new SolidColorBrush(value.Farbe);
                textBox.Text = value.Inhalt;
                zeitpunkt = value.Zeitpunkt;
                // Restored notes show their saved time, replacing the creation time the
                // constructor set.
                Title = zeitpunkt.ToString("dd. MMM yyyy, HH:mm");
            }
        }
    }

    public class Notizdaten
    {
        public Color Farbe;
        public DateTime Zeitpunkt;
        public string Inhalt;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public Notizdaten() { }
    }
}
