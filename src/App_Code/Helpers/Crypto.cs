/*
 * Registers the application by checking a user-entered code against a lowercase hex MD5 hash of
 * securityKey joined with the mail address. registerApplication rejects empty input, then calls
 * makeRegistrationCodeByMail and compares the two strings. On a match it saves the registration
 * flag and owner mail to settings and calls MainForm.setSVar1. It then closes any open
 * EndTrialForm and rebuilds the localized strings. With isSilence set, every dialog is suppressed
 * but logging still happens.
 */
using System;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;
using static LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.App_Code.Helpers
{
    public class Crypto
    {
        public static string makeRegistrationCodeByMail(string mail)
        {
            // The key is prepended to the mail before UTF-8 encoding, so one mail always yields
            // one code for a given securityKey.
            byte[] keyBytes = Encoding.UTF8.GetBytes(securityKey + mail);

            MD5CryptoServiceProvider md5Obj = new MD5CryptoServiceProvider();
            byte[] KeyHashBytes = md5Obj.ComputeHash(keyBytes);

            string mailHash = "";
            // Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
            // string; for example, byte 0x0A appends "0a".
            foreach (byte b in KeyHashBytes)
            {
                mailHash += b.ToString("x2");
            }
            return mailHash;
        }

        public static Action<string> log = (text) =>
        {
            MainForm.Log(text, nameof(Crypto));
        };

        /// <summary>
        /// Обрабатывает регистрацию приложения пользователем
        /// </summary>
        public static bool registerApplication(string mail, string code, bool isSilence = false)
        {
            ResourceManager SM = StringsResourceManager;
            var messageBoxErrorTitle = SM.GetString("messageBoxErrorTitle"); // Ошибка
            var messageBoxSuccessLabel = SM.GetString("messageBoxSuccessLabel"); // Успешно

            log("registerApplication");
            // The success message also goes through this lambda, so isSilence hides both error and
            // success dialogs.
            Action<string, string, MessageBoxIcon> showErrorMessage = (text, title, icon) =>
            {
                if (isSilence)
                    return;
                MessageBox.Show(text, title, MessageBoxButtons.OK, icon);
            };

            // Empty strings are rejected here before any hashing takes place.
            if (mail.Length == 0 || code.Length == 0)
            {
                showErrorMessage(SM.GetString("registerFromValidationError"), messageBoxErrorTitle, MessageBoxIcon.Error);
                // failed validation - email address or code has not been provided
                log("Не переданы значения почты и кода регистрации");
                return false;
            }
            else
            {
                // check registration

                string regCode = Crypto.makeRegistrationCodeByMail(mail);

                // The comparison is exact and case-sensitive, so a code typed in uppercase hex
                // does not match.
                if (code == regCode)
                {
                    // correct registration
                    Settings.Default.isRegister = true;
                    Settings.Default.ownerMail = mail;
                    // Save writes the flag and mail to the user settings store, so the
                    // registration survives a restart.
                    Settings.Default.Save();
                    MainForm.setSVar1();
                    showErrorMessage(string.Format(SM.GetString("registerSuccess"), mail), messageBoxSuccessLabel, MessageBoxIcon.Information);
                    log("Регистрация прошла успешно");
                    // скрываем инфо о триале если была открыта 
                    Application.OpenForms.OfType<EndTrialForm>().FirstOrDefault()?.Close();
                    // устанавливаем сброс переводов для предотвращения 
                    //тряски формы из-за увеличения ширины кнопок
                    localizedFormList.Clear();
                    refreshLocalizedStrings();
                    MainForm.isEndTrialFromShow = false;

                    return true;
                }
                else
                {
                    // wrong activation code
                    showErrorMessage(SM.GetString("registerWrongCode"), messageBoxErrorTitle, MessageBoxIcon.Error);
                    log("Не совпали регистрационные ключи");
                    return false;
                }
            }
        }
    }
}
