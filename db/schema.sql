CREATE TABLE IF NOT EXISTS Members (
    TeamID serial PRIMARY KEY,
    MemberName varchar(100),
    Activate boolean NOT NULL
);
