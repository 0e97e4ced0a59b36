/// <summary>
/// Callbacks that receive ImageTextViewEventData for a viewer event and for its finish.
/// </summary>
public interface IImageTextVeiwerEventListener
{
	void ImageTextViewerEvent(ImageTextViewEventData eventData);
	void ImageTextViewerEventFinish(ImageTextViewEventData eventData);
}
