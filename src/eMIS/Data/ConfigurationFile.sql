create table if not exists ConfigurationFile
(
    BusinessID varchar(50) not null,
    FileName varchar(100) not null,
    FileText text not null,
    primary key (BusinessID, FileName)
);
