namespace PELMEDEX.ICWS.PhoneNumbers
{
    /// <summary>
    /// Values are pinned from 0 to 6, so None is the default and reordering keeps the numbers.
    /// </summary>
    public enum QueueTypeDataContract
    {
        None = 0, //QUEUE_TYPE_NONE
        MyInteractions = 1, //QUEUE_TYPE_MY_INTERACTIONS
        User = 2, //QUEUE_TYPE_USER
        Station = 3, //QUEUE_TYPE_STATION
        Workgroup = 4, //QUEUE_TYPE_WORKGROUP
        Orbit = 5, //QUEUE_TYPE_ORBIT
        Line = 6, //QUEUE_TYPE_LINE
    }
}
