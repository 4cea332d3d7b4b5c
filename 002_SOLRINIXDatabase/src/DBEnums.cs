namespace SOLRINIX.Database
{
    /// <summary>
    /// DBContent 生成的语句类型
    /// </summary>
    public enum DBCType
    {
        SELECT,
        CREATE,
        INSERT,
        UPDATE,
        DELETE,
    }

    /// <summary>
    /// 排序方向
    /// </summary>
    public enum Direction
    {
        ASC,
        DESC,
    }
}
