namespace QMFrameWork.WebUI
{
    /// <summary>
    /// Input kinds of a model property. The spellings are those the models use; the helpers group
    /// them into hidden, combo box, date, text area and text inputs.
    /// </summary>
    public enum inputType
    {
        text, Text, TEXT, @string, TextBox, textbox, TextInput, textInput, Input, input, InputString, string_input, TextType, Search, smartinput, TextInputDictionary, Common, Memo, Label, label, QueryText, readonlys, 文本, 文本框, 不可用输入域,
        hidden, Hidden, HIDDEN, HiddenText, HiddenField, HiddenInput, hiddeninput, Hide,
        comboBox, ComboBox, combobox, Combobox, COMBOBOX, combox, Combox, ComBox, ComBoboxType, ComboBoxTextBox, ComboTreeDict, Dropdownidct, select, Select, SelectCombox, SimpleSelect, Option, Radio, selector, mulitSelect, componentBox, 下拉框,
        date, Date, DATE, DatePicker, DateTextBox, DateInput, dateInput, DatePanel, Calendar, dateRange, daterange, 日期, 日期框, 日期输入框,
        datetime, Datetime, DateTime, dateTime, DATETIME, DataTimePicker, DateTimeBox, DateTiemStr, datehour, doubledatetimer, time, 时间, 日期时间框,
        textarea, Textarea, TextArea, TEXTAREA, TextAreaType, textareaWithoutEditor, MultiText,
        CheckBox
    }

    /// <summary>Alignment of a grid column.</summary>
    public enum DataAlign { left, Left, 左, right, Right, Rigth, 右, center, Center, Middle, 中, DateTime }

    /// <summary>Value kind of a numeric input.</summary>
    public enum QDataType { Number, Int, int32, 整数, Decimal, DecimalDataType, date, LongDate }

    /// <summary>Input checks named by HTMLInput.CustomType.</summary>
    public static class CheckType
    {
        /// <summary>No Chinese characters.</summary>
        public const string NOCHS = "NOCHS";
        /// <summary>Digits only.</summary>
        public const string number = "number";
    }
}
