/*
 * Read-only identity of a signed-in user: display name, smartcard token and logon name.
 */
namespace SYRITOR.Emis.Im1.Client.Services.NamedPipes.Models
{
    public interface IUserDetails
    {
        string DisplayName { get; }
        string SmartcardToken { get; }
        string UserLogOnName { get; }
    }
}
