/*
 * Turns a bool into Visible or Collapsed, and the parameter "r" reverses the mapping. The value is
 * unboxed directly, so a null or non-bool input throws, and converting back is unsupported.
 */
namespace WhisperUI;

public class BooleanToVisiblityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if(parameter?.ToString() == "r")
        {
            return (Boolean)value ? Visibility.Collapsed : Visibility.Visible;
        }
        else
        {
            return (Boolean)value ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
