using SYRITOR.Emis.Im1.Client.Services.NamedPipes.Models;

namespace SYRITOR.Emis.Im1.Client
{
    public interface IEmisNamedPipesApi
    {
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        bool GetCurrentUser(out IUserDetails result, out string error, out int outcome);

        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        bool SwapPatient(string nhsNumber, out string error, out int outcome);
    }
}
