/*
 * A scene view whose OnActivateGeneral stores the chosen general and writes its name into
 * labelName.
 */
using com.think.messages;

public class CultureViewScript : SceneViewer
{
	public UILabel labelName;

	public GeneralResponse CurrentGeneral { get; private set; }

	public void OnActivateGeneral(GeneralResponse currentGeneral)
	{
		CurrentGeneral = currentGeneral;
		labelName.text = currentGeneral.Name;
	}
}
