namespace MelroTor
{
    /// <summary>
    /// Уникальные идентификаторы записи
    /// </summary>
    public enum BinaryRecordId : ushort
    {
        /// <summary>
        /// Структура с параметрами устройства
        /// </summary>
        Params = 0x0257,

        /// <summary>
        /// Содержит дату и время создания архива
        /// </summary>
        Datetime,

        /// <summary>
        /// Версия параметров
        /// </summary>
        VersionCon,

        /// <summary>
        /// Версия лога
        /// </summary>
        VersionLog,

        /// <summary>
        /// Хранит медленные данные
        /// </summary>
        DataNorm,

        /// <summary>
        /// Хранит быстрые данные
        /// </summary>
        DataFast,

        /// <summary>
        /// Хранит текущий лог
        /// </summary>
        LogCurrent,

        /// <summary>
        /// Хранит новые значения параметров устройства
        /// </summary>
        ParamChange,

        /// <summary>
        /// Защиты
        /// </summary>
        Protection,

        /// <summary>
        /// Контрольная сумма
        /// </summary>
        Crc,

        /// <summary>
        /// Содержит перечень установленных в ограничениях и конфигурации событий
        /// </summary>
        SettingsInfo,

        /// <summary>
        /// Начальное событие
        /// </summary>
        StartEvent,

        /// <summary>
        /// Конечное событие
        /// </summary>
        EndEvent,

        /// <summary>
        /// Краткое название записи
        /// </summary>
        ShortTitle,

        /// <summary>
        /// Событие
        /// </summary>
        Event,
        /// <summary>
        /// Информация о кратких названиях событий
        /// </summary>
        ShortTitlesInfo,

        /// <summary>
        /// Информация о всех доступных событиях
        /// </summary>
        EventsInfo,

        /// <summary>
        /// Информация о всех доступных защитах
        /// </summary>
        ProtectionsInfo,

        /// <summary>
        /// Информация о колонках защит
        /// </summary>
        ColumnInfo,

        /// <summary>
        /// Электричество
        /// </summary>
        Electricity,

        /// <summary>
        /// Информация о группировке
        /// </summary>
        TreeInfo,

        /// <summary>
        /// Запись об АПВ с задержкой
        /// </summary>
        WaitApv,

        /// <summary>
        /// Защита с дополнительной информацией
        /// </summary>
        ProtectionWithValue,

        /// <summary>
        /// Информация о достигнутом пределе АПВ
        /// </summary>
        LimitApv,

        /// <summary>
        /// Запись об актуальных уставках
        /// </summary>
        ActualSetpointsValue,

        /// <summary>
        /// Динамическое событие со строкой
        /// </summary>
        DynamicStringEvent,

        /// <summary>
        /// Описание групп уставок
        /// </summary>
        LabelSetpointInfo,

        /// <summary>
        /// Именованные группы уставок
        /// </summary>
        LabelSetpointValue,

        /// <summary>
        /// Новое электричество
        /// </summary>
        ElectricityNew,

        /// <summary>
        /// Отладочная информация
        /// </summary>
        DebugEvent = 0x07d0,

        /// <summary>
        /// Отладочная информация с дополнительным значением
        /// </summary>
        DebugEventWithValue,

        /// <summary>
        /// Отладочная информация, передающая строку
        /// </summary>
        DebugEventString,

        /// <summary>
        /// Отладочная информация об изменениях конфигурационных и сервисных параметров 
        /// </summary>
        ServiceChangeParameter = 0x0bb8,

        /// <summary>
        /// Отладочная информация, передающая строку
        /// </summary>
        ServiceString,

        /// <summary>
        /// Таблица с событиями о работе модема
        /// </summary>
        ModemEvent = 0x0fa0,

        /// <summary>
        /// Таблица с событиями о работе модема, передающая строку
        /// </summary>
        ModemEventString,

        /// <summary>
        /// Мусор в архиве
        /// </summary>
        ArchiveGarbage = 0xffff,
    }
}
