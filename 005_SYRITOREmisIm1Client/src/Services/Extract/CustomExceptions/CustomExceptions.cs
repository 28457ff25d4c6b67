// The namespace CsvReaderService imports; no file uses a type from it.
namespace SYRITOR.Emis.Im1.Client.Services.Extract.CustomExceptions
{
}
