using com.think.data.cache;

/// <summary>武将属性提升提示的接收者</summary>
public interface IGeneralAttriUpdater : IUpdater
{
}
