using System;
using System.Windows.Data;

namespace PeltaZa.Pages.Companies.CompaniesActions.ManageCompanies
{
    /// <summary>
    /// Multi-value converter для кнопки Save.
    /// Логика:
    /// - HasChanges, Name и RegistrationId обязательны для всех режимов
    /// - Для ABank (PosBankImplementation == 2): ABankMerchantId обязателен
    /// - Для режима ПРРО (IsCheckboxEnabled == true):
    ///   - CheckBoxGoodCode и CheckBoxGoodName обязательны
    ///   - Если выбран SeniorCashierId, то SeniorCashierPin обязателен
    /// </summary>
    public class SaveButtonEnabledConverter : IMultiValueConverter
    {
        /// <summary>
        /// values must follow the MultiBinding order in ManageCompanyView: HasChanges, Name,
        /// RegistrationId, good code, good name, IsCheckboxEnabled, SeniorCashierId,
        /// SeniorCashierPin, PosBankImplementation, ABankMerchantId.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With fewer than eight values, Save stays disabled. The bank check needs ten, so an
            // eight- or nine-value binding skips it.
            if (values == null || values.Length < 8)
            {
                return false;
            }

            bool hasChanges = false;
            if (values[0] is bool hasChangesValue)
            {
                hasChanges = hasChangesValue;
            }

            string? name = values[1] as string;
            string? registrationId = values[2] as string;
            string? goodCode = values[3] as string;
            string? goodName = values[4] as string;

            bool isCheckboxEnabled = false;
            if (values[5] is bool isCheckboxEnabledValue)
            {
                isCheckboxEnabled = isCheckboxEnabledValue;
            }

            // A value of the wrong type, such as DependencyProperty.UnsetValue while a binding is
            // unresolved, falls back to false or 0.
            int seniorCashierId = 0;
            if (values[6] is int seniorCashierIdValue)
            {
                seniorCashierId = seniorCashierIdValue;
            }

            string? seniorCashierPin = values[7] as string;

            // Если нет изменений - сохранение запрещено для ВСЕХ режимов
            if (!hasChanges)
            {
                return false;
            }

            // Базовые поля обязательны везде (Name, RegistrationId)
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(registrationId))
            {
                return false;
            }

            // Валидация полей банков (если они присутствуют в Values)
            if (values.Length >= 10)
            {
                int posBankImplementationIndex = 0;
                // Any other bank, or a value that is not the enum, needs no merchant id here.
                if (values[8] is global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation posBankImplementationValue)
                {
                    posBankImplementationIndex = (int)posBankImplementationValue;

                    // Для ABank (PosBankImplementation == 2) - обязательно MerchantId
                    if (posBankImplementationIndex == (int)global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.ABankSsi)
                    {
                        string? aBankMerchantId = values[9] as string;

                        if (string.IsNullOrWhiteSpace(aBankMerchantId))
                        {
                            return false;
                        }
                    }
                }
            }

            // Для режимов ПРРО (IsCheckboxEnabled == true) - дополнительная валидация
            if (isCheckboxEnabled)
            {
                // Имя и код обязательны
                if (string.IsNullOrWhiteSpace(goodCode) || string.IsNullOrWhiteSpace(goodName))
                {
                    return false;
                }

                // 0 means no senior cashier, so a PIN is required only once one is chosen.
                if (seniorCashierId > 0 && string.IsNullOrWhiteSpace(seniorCashierPin))
                {
                    return false;
                }
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
