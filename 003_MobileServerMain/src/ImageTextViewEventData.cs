/// <summary>
/// Pairs an image-text view id with the source that raised it. Equality and hashing use only the
/// id, so two entries with the same id but different sources count as equal, and hash-based
/// collections treat them as one key.
/// </summary>
public class ImageTextViewEventData
{
	public enum E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT
	{
		EFW_STORY = 0,
		EFW_ACHIVEMENT = 1,
		EFW_PLAY_GUIDE = 2,
		EFW_FIRST_OPENED_EVENT = 3
	}

	public int ImageTextViewId;

	public E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT EventFromWhat;

	public ImageTextViewEventData(int imageTextViewId, E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT eventFromWhat)
	{
		ImageTextViewId = imageTextViewId;
		EventFromWhat = eventFromWhat;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		ImageTextViewEventData imageTextViewEventData = obj as ImageTextViewEventData;
		if (imageTextViewEventData == null)
		{
			return false;
		}
		return imageTextViewEventData.ImageTextViewId == ImageTextViewId;
	}

	public override int GetHashCode()
	{
		return ImageTextViewId.GetHashCode();
	}

	public bool Equals(ImageTextViewEventData p)
	{
		if (p == null)
		{
			return false;
		}
		return p.ImageTextViewId == ImageTextViewId;
	}
}
