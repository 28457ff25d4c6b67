/*
 * Turns delimited text lines into typed objects. A property opts in with CsvCell, giving its
 * zero-based column. ReadLine splits one line with a regular expression, and CleanText strips the
 * separators and outer quotes. BuildTarget then copies each column into its property by
 * reflection, converting by the property's type. The reader wraps either a file it opens itself or
 * a caller's stream. ReadFirstLine can skip a header before a loop that calls ReadLine until Eof.
 * Conversion errors either propagate or are ignored per property, depending on the flag given at
 * construction.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SYRITOR.Emis.Im1.Client.Services.Extract
{
    /// <summary>
    /// Marks a property for BuildTarget, which skips every writable property without this attribute
    /// and leaves it at its default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class CsvCellAttribute : Attribute
    {
        /// <summary>
        /// Zero-based index into the split fields of a row. An index past the last field makes the
        /// lookup throw, and BuildTarget handles that like any other conversion error.
        /// </summary>
        public int Position { get; }

        /// <summary>
        /// Name of a public method on the target type that BuildTarget invokes with the raw cell
        /// text before the type conversion. "AsDate" and "AsNullDate" get special handling there.
        /// </summary>
        public string ConversionMethod { get; set; }

        public CsvCellAttribute(int position, string conversionmethod)
        {
            Position = position;
            ConversionMethod = conversionmethod;
        }

        /// <summary>
        /// Sets ConversionMethod to the empty string, which BuildTarget reads as no conversion
        /// method.
        /// </summary>
        public CsvCellAttribute(int position)
        {
            Position = position;
            ConversionMethod = string.Empty;
        }

        public CsvCellAttribute() { }
    }

    class CsvReader : IDisposable
    {
        private FileStream _fileStream;
        private StreamReader _streamReader;
        private readonly bool _supressErrors;

        public CsvReader(string csvfilename, bool supressErrors)
        {
            // FileShare.ReadWrite lets the file be opened even while another process still has it
            // open for reading or writing.
            _fileStream = new FileStream(csvfilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            _streamReader = new StreamReader(_fileStream);
            _supressErrors = supressErrors;
        }

        /// <summary>
        /// Leaves _fileStream null. Disposing this reader still closes the caller's stream, because
        /// disposing a StreamReader closes the stream it wraps.
        /// </summary>
        public CsvReader(Stream data, bool supressErrors)
        {
            _streamReader = new StreamReader(data);
            _supressErrors = supressErrors;
        }

        /// <summary>
        /// Reads a record and returns an object, 
        /// if it is an empty line it will return default type
        /// </summary>
        public T ReadLine<T>()
        {
            // The instance is created before the end-of-stream test, so at the end the caller gets
            // an object with every property at its default rather than null. T needs a public
            // parameterless constructor.
            var target = Activator.CreateInstance<T>();

            if (!Eof())
            {
                // Each match carries the comma that precedes its field. Example: a,"b,c", yields
                // the matches a, ,"b,c" and a lone comma. CleanText turns these into a, b,c and an
                // empty string, so a quoted comma stays inside its field and a trailing comma
                // gives an empty last field.
                var fields = CleanText(
                        System.Text.RegularExpressions.Regex
                            .Matches(_streamReader.ReadLine(), @"(?:,|\n|^)(""(?:(?:"""")*[^""]*)*""|[^"",\n]*|(?:\n|$))")
                            .Cast<System.Text.RegularExpressions.Match>()
                            .Select(match => match.Value)
                            .ToArray()
                    );

                BuildTarget(target, fields, _supressErrors);
            }

            return target;
        }

        /// <summary>
        /// Reads and discards one line to skip a header row; nothing is parsed.
        /// </summary>
        public void ReadFirstLine()
        {
            _streamReader.ReadLine();
        }

        /// <summary>
        /// Properties are handled one at a time in reflection order. With supressErrors false, the
        /// first failing property throws out of ReadLine. With it true, only the failing property
        /// keeps its default and the rest are still filled.
        /// </summary>
        private void BuildTarget(object target, string[] fields, bool supressErrors)
        {
            var objectType = target.GetType();

            foreach (var property in objectType.GetProperties())
            {
                if (!property.CanWrite) continue;

                var attributes = property.GetCustomAttributes(typeof(CsvCellAttribute), false);

                if (attributes.Length == 0) continue;

                var attr = attributes[0] as CsvCellAttribute;

                var position = attr.Position;

                try
                {
                    var value = fields[position] as object;

                    // The conversion method's return value replaces the cell text and then goes
                    // through the type branches below.
                    if (attr.ConversionMethod != string.Empty)
                    {
                        // An empty AsDate cell is replaced with the fixed text 19010101 before
                        // conversion. AsNullDate is renamed to AsDate so the same method runs, but
                        // the rename comes after this test, so an empty cell passes through
                        // unchanged.
                        if (attr.ConversionMethod == "AsDate" && string.IsNullOrEmpty(value as string))
                        {
                            value = "19010101";
                        }
                        else if (attr.ConversionMethod == "AsNullDate")
                        {
                            attr.ConversionMethod = "AsDate";
                        }

                        var convertor = objectType.GetMethod(attr.ConversionMethod);

                        value = convertor.Invoke(target, new[] { value });
                    }

                    // Guid and the nullable types below map an empty cell to null. Any other text
                    // must parse, or the property throws.
                    if (property.PropertyType == typeof(Guid) || Nullable.GetUnderlyingType(property.PropertyType) == typeof(Guid))
                    {
                        property.SetValue(
                            target,
                            string.IsNullOrEmpty(value.ToString()) ? (Guid?)null : Guid.Parse(value.ToString()),
                            null
                            );
                    }
                    else if (Nullable.GetUnderlyingType(property.PropertyType) == typeof(DateTime))
                    {
                        property.SetValue(
                            target,
                            string.IsNullOrEmpty(value.ToString()) ? (DateTime?)null : DateTime.Parse(value.ToString()),
                            null
                            );
                    }
                    else if (Nullable.GetUnderlyingType(property.PropertyType) == typeof(int))
                    {
                        property.SetValue(
                            target,
                            string.IsNullOrEmpty(value.ToString()) ? (int?)null : int.Parse(value.ToString()),
                            null
                            );
                    }
                    else if (Nullable.GetUnderlyingType(property.PropertyType) == typeof(bool))
                    {
                        property.SetValue(
                            target,
                            string.IsNullOrEmpty(value.ToString()) ? (bool?)null : bool.Parse(value.ToString()),
                            null
                            );
                    }
                    else
                    {
                        // Everything else goes through Convert.ChangeType, including strings and
                        // non-nullable DateTime, int and bool, so an empty cell for those value
                        // types throws a FormatException.
                        property.SetValue(target, Convert.ChangeType(value, property.PropertyType), null);
                    }
                }
                catch (Exception)
                {
                    if (!supressErrors)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the leading separator comma, then any quote characters at either end. Doubled
        /// quotes inside a field are kept as they are.
        /// </summary>
        private static string[] CleanText(string[] result)
        {
            return result.Select(x => x.TrimStart(',').Trim('"')).ToArray();
        }

        /// <summary>
        /// Returns false once the reader is disposed, since the StreamReader is null then.
        /// </summary>
        public bool Eof()
        {
            var retVal = false;

            if (_streamReader != null)
                retVal = _streamReader.EndOfStream;

            return retVal;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both references are set to null after disposal, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_streamReader != null)
                {
                    _streamReader.Dispose();
                    _streamReader = null;
                }

                if (_fileStream != null)
                {
                    _fileStream.Dispose();
                    _fileStream = null;
                }               
            }
        }
    }
}
