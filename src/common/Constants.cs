/*
 * Turns test enums into display strings from the loaded language file. Each known value maps to a
 * key under the file's Constants element. Unknown values use the Default key, and a key missing
 * from the file gives an empty string.
 */
namespace BatteryTestSoftware.common
{
    internal class Constants
    {
        /// <summary>
        /// For example, Charge returns the Value attribute of the TestType_Charge element.
        /// </summary>
        public static string GetTestTypeStr(DataManager.DataEnum.TestType type)
        {
            switch (type)
            {
                case DataManager.DataEnum.TestType.Charge:
                    return LanguageHelper.GetConstantsValue("TestType_Charge");
                case DataManager.DataEnum.TestType.DisCharge:
                    return LanguageHelper.GetConstantsValue("TestType_DisCharge");
                default:
                    return LanguageHelper.GetConstantsValue("Default");
            }
        }

        /// <summary>
        /// Keys are StopType_ plus the member name. A new enum member needs a case here and an
        /// entry in each language file, or it shows the Default text.
        /// </summary>
        public static string GetStopTypeStr(DataManager.DataEnum.StopType type)
        {
            switch (type)
            {
                case DataManager.DataEnum.StopType.DischargeCapacityOver:
                    return LanguageHelper.GetConstantsValue("StopType_DischargeCapacityOver");
                case DataManager.DataEnum.StopType.DischargeTimeOver:
                    return LanguageHelper.GetConstantsValue("StopType_DischargeTimeOver");
                case DataManager.DataEnum.StopType.ManualStop:
                    return LanguageHelper.GetConstantsValue("StopType_ManualStop");
                case DataManager.DataEnum.StopType.OutOfMemory:
                    return LanguageHelper.GetConstantsValue("StopType_OutOfMemory");
                case DataManager.DataEnum.StopType.SingleVoltageLimit:
                    return LanguageHelper.GetConstantsValue("StopType_SingleVoltageLimit");
                case DataManager.DataEnum.StopType.TemperatureAbnormal:
                    return LanguageHelper.GetConstantsValue("StopType_TemperatureAbnormal");
                case DataManager.DataEnum.StopType.TotalVoltageLimit:
                    return LanguageHelper.GetConstantsValue("StopType_TotalVoltageLimit");
                case DataManager.DataEnum.StopType.UtilityInterrupt:
                    return LanguageHelper.GetConstantsValue("StopType_UtilityInterrupt");
                default:
                    return LanguageHelper.GetConstantsValue("Default");
            }
        }

        /// <summary>
        /// Ignores type and returns the same fixed model string for every value.
        /// </summary>
        public static string GetDeviceTypeStr(DataManager.DataEnum.DeviceType type)
        {
            return "DALTETEC-8400";
        }

        /// <summary>
        /// Looks up any message key directly, and a null or empty key gives an empty string.
        /// </summary>
        public static string GetMessageString(string message)
        {
            return LanguageHelper.GetConstantsValue(message);
        }
    }
}
