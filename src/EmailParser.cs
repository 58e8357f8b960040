using System;

namespace Shared
{
    /// <summary>
    /// Provides methods to extract local part and domain part from an email address.
    /// </summary>
    public static class EmailParser
    {
        /// <summary>
        /// Extracts the local part (content before '@') of an email address.
        /// </summary>
        /// <param name="email">The email address to process.</param>
        /// <returns>The local part of the email address.</returns>
        /// <exception cref="ArgumentException">Thrown when the email is null or empty.</exception>
        /// <exception cref="FormatException">Thrown when the email does not contain '@' or is improperly formatted.</exception>
        public static string GetLocalPart(string email)
        {
            // Check for null or empty input
            if (string.IsNullOrWhiteSpace(email))
            {
                throw new ArgumentException("Email cannot be null or empty.", nameof(email));
            }

            // Find the index of '@'
            int atIndex = email.IndexOf('@');
            // Index 0 means the text starts with '@', which leaves an empty local part.
            if (atIndex <= 0) // Ensure '@' exists and there's at least one character before it
            {
                throw new FormatException("Invalid email format. '@' not found or at the start.");
            }

            // Extract and return the substring before '@'
            return email.Substring(0, atIndex);
        }

        /// <summary>
        /// Extracts the domain part (content after the first '@') of an email address.
        /// </summary>
        /// <param name="email">The email address to process.</param>
        /// <returns>The domain part of the email address.</returns>
        /// <exception cref="ArgumentException">Thrown when the email is null or empty.</exception>
        /// <exception cref="FormatException">Thrown when the email does not contain '@' or is improperly formatted.</exception>
        public static string GetDomainPart(string email)
        {
            // Check for null or empty input
            if (string.IsNullOrWhiteSpace(email))
            {
                throw new ArgumentException("Email cannot be null or empty.", nameof(email));
            }

            // Find the index of '@'
            int atIndex = email.IndexOf('@');
            // A text with '@' at the start passes here, since only a missing or trailing '@' is
            // rejected.
            if (atIndex < 0 || atIndex == email.Length - 1) // Ensure '@' exists and there's at least one character after it
            {
                throw new FormatException("Invalid email format. '@' not found or at the end.");
            }

            // Extract and return the substring after '@'
            return email.Substring(atIndex + 1);
        }
    }
}
