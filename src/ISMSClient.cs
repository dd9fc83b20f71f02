/*
 * Declares the SMS operations: credit balance, user and company registration, and a message length
 * lookup.
 */
namespace program
{
    interface ISMSClient
    {
        int GetCredits();
        string RegisterUser(string email);
        string RetrieveLength(string message);
        string RegisterCompany(string email, string company_name, string tax_id, string street, string postal_code, string city);
    }
}
