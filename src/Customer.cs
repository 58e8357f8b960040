/*
 * Plain contact record holding an email address, a name and a phone number.
 */
namespace Shared
{
    public class Customer
    {
        public string Email { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }
    }
}
