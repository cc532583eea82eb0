public class LoadingFightViewer2 : LoadingTypeViewer
{
}
