// shows the guide's message as GuideMoneyView does, on a scene of its own
public class GuideIconView : GuideMoneyView
{
}
