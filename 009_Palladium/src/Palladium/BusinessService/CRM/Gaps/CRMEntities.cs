namespace Palladium.Entities
{
    public class ActivityEntity { }
    public class ActivityGroupEntity { }
    public class ActivityGroupUserEntity { }
    public class ActivityStatusEntity { }
    public class ActivityActionsStatusEntity { }
    public class ActivityPriorityEntity { }
    public class ActionsTypeEntity { }
    public class ContactsEntity { }
}
