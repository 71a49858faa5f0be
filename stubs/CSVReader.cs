// Remplaçant du lecteur CSV externe (espace de noms CSV) que le code appelle et qui n'est pas
// disponible : seuls les membres appelés sont écrits, la lecture est confiée à
// Microsoft.VisualBasic.FileIO.TextFieldParser (séparateur virgule, champs entre guillemets).
using System;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace CSV
{
    public class CSVReader : IDisposable
    {
        private TextFieldParser parser;

        public CSVReader(Stream stream, Encoding encoding)
        {
            parser = new TextFieldParser(stream, encoding);
            parser.SetDelimiters(",");
            parser.HasFieldsEnclosedInQuotes = true;
        }

        /// <summary>
        /// Retourne les champs de la ligne suivante, ou null à la fin du fichier
        /// </summary>
        public string[] GetCSVLine()
        {
            return parser.EndOfData ? null : parser.ReadFields();
        }

        public void Dispose()
        {
            parser.Close();
        }
    }
}
