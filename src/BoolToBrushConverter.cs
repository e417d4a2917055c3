/*
 * Maps a bool binding value to one of two settable brushes: true gives TrueBrush, while false or
 * any non-bool value, null included, gives FalseBrush. Converting back throws.
 */
namespace WhisperUI;

public class BoolToBrushConverter : IValueConverter
{
    public Brush TrueBrush { get; set; }
    public Brush FalseBrush { get; set; }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if(value is bool d) 
        {
            if(d is false)
                return FalseBrush;
            else
                return TrueBrush;
        }
        return FalseBrush;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
