namespace NewPassive
{
    /// <summary>
    /// 系统常量
    /// </summary>
    public static class SConsts
    {
        /// <summary>
        /// 语言类型, SSOption.Language 的取值
        /// </summary>
        public static class LanguageType
        {
            public const int Chinese = 0;
            public const int English = 1;
        }
    }
}
