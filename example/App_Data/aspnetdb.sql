-- The table of Mono's SqliteMembershipProvider; example/run makes aspnetdb.sqlite from it.
CREATE TABLE Users (
    pId CHAR(36) PRIMARY KEY,
    Username VARCHAR(255),
    ApplicationName VARCHAR(255),
    Email VARCHAR(128),
    Comment VARCHAR(255),
    Password VARCHAR(128),
    PasswordQuestion VARCHAR(255),
    PasswordAnswer VARCHAR(255),
    IsApproved BIT,
    LastActivityDate DATETIME,
    LastLoginDate DATETIME,
    LastPasswordChangedDate DATETIME,
    CreationDate DATETIME,
    IsOnLine BIT,
    IsLockedOut BIT,
    LastLockedOutDate DATETIME,
    FailedPasswordAttemptCount INTEGER,
    FailedPasswordAttemptWindowStart DATETIME,
    FailedPasswordAnswerAttemptCount INTEGER,
    FailedPasswordAnswerAttemptWindowStart DATETIME
);
